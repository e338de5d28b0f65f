using UnityEngine;

/// <summary>
/// The video-ad reward holder: FreeChestCoin sets how many chest coins a watched video doubles.
/// </summary>
public class myTapsell : MonoBehaviour
{
	public int countOfDoublePrizeChest;
}

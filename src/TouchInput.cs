using UnityEngine;

/// <summary>
/// Starts the level's word game and hands it the pointer: a press starts a word, a drag goes on
/// with it and a release checks it.
/// </summary>
public class TouchInput : MonoBehaviour
{
	public WordGame wordGame;
	public WordData wordData;

	void Start()
	{
		// Grid.Awake has already built the level once, so its words are cleared before InitGame
		// builds it again, as Grid.next does.
		wordData.dictionary.Clear();
		wordGame.InitGame();
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			wordGame.HandleTouchDown(Input.mousePosition);
		}
		else if (Input.GetMouseButton(0))
		{
			wordGame.HandleTouchMove(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0))
		{
			wordGame.HandleTouchUp(Input.mousePosition);
		}
	}
}

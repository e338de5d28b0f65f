using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The answers of the level on screen: Grid.BuildGrid adds each answer with its letters spelled
/// without spaces.
/// </summary>
public class WordData : MonoBehaviour
{
	public Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();

	public bool IsValidWord(string w)
	{
		foreach (List<string> spellings in dictionary.Values)
		{
			if (spellings.Contains(w))
			{
				return true;
			}
		}
		return false;
	}
}

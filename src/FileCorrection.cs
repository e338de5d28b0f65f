using UnityEngine;

/// <summary>
/// The folder where the game keeps its files: the level data copy and the save.
/// </summary>
public static class FileCorrection
{
	public static string persistentDataPath => Application.persistentDataPath;
}

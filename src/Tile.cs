using UnityEngine;

/// <summary>
/// One letter cell of the grid, on the tile prefab. Grid places it and gives it its letter;
/// WordGame selects it while the player drags and marks it used once its word is found.
/// </summary>
public class Tile : MonoBehaviour
{
	public char TypeChar;
	public int row;
	public int column;
	// Set once the tile's letter is part of a found word.
	public bool isSelec;
	// Set while the tile is highlighted by the current drag.
	public bool selected;

	public void SetTileData(char c)
	{
		TypeChar = c;
	}

	public void SetTilePosition(Grid grid, int column, int row)
	{
		this.column = column;
		this.row = row;
		transform.position = new Vector3(column - grid.GRID_OFFSET_X, grid.GRID_OFFSET_Y - row);
	}

	public void Select(bool select)
	{
		selected = select;
	}
}

/*
 * Holds state for a scores window: a display flag and rect, a bar selection, grid and duel data,
 * and tournament text; every method body is empty, so nothing here reads or changes these fields.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

// Display scores and users in various ways
[Serializable]
public class gui_scores : MonoBehaviour
{
	public bool display;
	public Rect rect = new Rect(0, 0, 625, 467);

	string title;
	Texture2D icon;
	Vector2 scroll;
	public int bar;
	int lastBar = -1;
	int barWidth = 600;

	Array grid;
	int grid_cellheight = -1;
	Vector2 cellSize = new Vector2(80, 110);
	int margin = 2;
	bool none;

	Vector2 duelCellSize = new Vector2(0, 100);
	public Array duels;
	public bool noduels;
	Array duelgrid;
	Rect duelStatusRect = new Rect(270, 25, 300, 50);

	string tournament_info = "";
	string tournament_prizes = "";

	/// <summary>
	/// Display is empty, so this window draws nothing even when display is true.
	/// </summary>
	virtual public void Display(int id)
	{
	}

	virtual public void Init()
	{
	}

	virtual public void Window(int windowID)
	{
	}

	virtual public void DisplayScores(Array users)
	{
	}

	virtual public void Main()
	{
	}
}

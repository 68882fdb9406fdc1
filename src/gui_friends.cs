/*
 * Lets the user pick one person from a window. The Show coroutine sets the title and button text,
 * resets selectedUid to "-1" and yields every frame until display turns false. DisplayUser clears
 * display when a user's button is clicked, after storing that user's uid. Callers read selectedUid
 * once the coroutine ends, and it is still "-1" if display was cleared some other way.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gui_friends : MonoBehaviour
{
	public bool display;

	public Rect rect;

	private string title;

	private Texture2D icon;

	private Vector2 scroll;

	private UnityScript.Lang.Array grid;

	private Vector2 cellSize;

	private int margin;

	private string selectButtonTitle;

	public string selectedUid;

	public gui_friends()
	{
		rect = new Rect(0, 0, 400, 430);
		title = "Users";
		cellSize = new Vector2(80, 125);
		margin = 2;
		selectButtonTitle = string.Empty;
	}

	public virtual void Display(int id)
	{
		if (display)
		{
			icon = core.gui.textureFriends;
			rect = GUILayout.Window(id, rect, Window, new GUIContent(title, icon));
		}
	}

	public virtual System.Collections.IEnumerator Show(string newTitle, string buttonTitle)
	{
		title = newTitle;
		selectButtonTitle = buttonTitle;
		selectedUid = "-1";
		display = true;
		while (display) yield return null;
	}

	public virtual void Window(int windowID)
	{
	}

	public virtual void DisplayUser(int id, NetworkUser user)
	{
		// Reads a cell built by CreateGrid, so that method must run first and id must be below
		// 150.
		Rect cellRect = (Rect)grid[id];
		GUI.DrawTexture(cellRect, core.gui.textureScoresBorder[0]);
		// Inside the area, the rects below are relative to the cell's top-left corner.
		GUILayout.BeginArea(cellRect);
		GUI.DrawTexture(new Rect(8, 8, 64, 64), user.photo, ScaleMode.ScaleToFit);
		GUI.Label(new Rect(0, 70, cellRect.width, 25), user.first_name, core.gui.styleScoresName);
		GUI.Label(new Rect(0, 80, cellRect.width, 25), user.last_name, core.gui.styleScoresName);
		if (GUI.Button(new Rect(3, 96, 74, 25), selectButtonTitle))
		{
			display = false;
			selectedUid = user.uid;
		}
		GUILayout.EndArea();
	}

	public virtual void CreateGrid()
	{
		if (grid != null) return;
		int column = 0;
		// With width 400 and cells 80 wide this is 400/80-2 = 3, so columns 0 to 3 fill each row
		// before it wraps. The cell at i=4 lands at (0, 127), because each step adds the cell size
		// plus the 2-pixel margin.
		int maxColumn = (int)(rect.width / cellSize.x - 2);
		int row = 0;
		grid = new UnityScript.Lang.Array();
		for (int i = 0; i < 150; i++)
		{
			if (column > maxColumn)
			{
				column = 0;
				row++;
			}
			float x = column * cellSize.x + column * margin;
			float y = row * cellSize.y + row * margin;
			grid.Add(new Rect(x, y, cellSize.x, cellSize.y));
			column++;
		}
	}

	public virtual void Main()
	{
	}
}

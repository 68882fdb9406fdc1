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
		rect = new Rect((float)0, (float)0, (float)400, (float)430);
		title = "Users";
		cellSize = new Vector2((float)80, (float)125);
		margin = 2;
		selectButtonTitle = string.Empty;
	}

	public virtual void Display(int id)
	{
		if (display)
		{
			icon = core.gui.textureFriends;
			rect = GUILayout.Window(id, rect, new GUI.WindowFunction(((gui_friends)this).Window), new GUIContent(title, (Texture)icon), new GUILayoutOption[0]);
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
		Rect cellRect = (Rect)(object)grid[id];
		GUI.DrawTexture(cellRect, (Texture)(object)core.gui.textureScoresBorder[0]);
		GUILayout.BeginArea(cellRect);
		GUI.DrawTexture(new Rect((float)8, (float)8, (float)64, (float)64), (Texture)(object)user.photo, ScaleMode.ScaleToFit);
		GUI.Label(new Rect((float)0, (float)70, cellRect.width, (float)25), user.first_name, core.gui.styleScoresName);
		GUI.Label(new Rect((float)0, (float)80, cellRect.width, (float)25), user.last_name, core.gui.styleScoresName);
		if (GUI.Button(new Rect((float)3, (float)96, (float)74, (float)25), selectButtonTitle))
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
		int maxColumn = (int)(rect.width / cellSize.x - (float)2);
		int row = 0;
		grid = new UnityScript.Lang.Array();
		for (int i = 0; i < 150; i++)
		{
			if (column > maxColumn)
			{
				column = 0;
				row++;
			}
			float x = (float)column * cellSize.x + (float)column * (float)margin;
			float y = (float)row * cellSize.y + (float)row * (float)margin;
			grid.Add((object)new Rect(x, y, cellSize.x, cellSize.y));
			column++;
		}
	}

	public virtual void Main()
	{
	}
}

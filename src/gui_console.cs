/*
 * Draws a draggable console window that shows the log string in a scroll view, with a button that
 * empties it and a toggle that keeps the view scrolled low while it is set; nothing appears unless
 * display is true.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_console : MonoBehaviour
{
	public bool display;

	private Rect rect;

	public string log;

	private Vector2 scroll;

	private bool scrollAuto;

	public gui_console()
	{
		rect = new Rect(50, 50, 600, 400);
		log = string.Empty;
		scroll = Vector2.zero;
		scrollAuto = true;
	}

	public virtual void Display(int id)
	{
		// Storing the returned rect keeps the window where the user last dragged it.
		if (display) rect = GUILayout.Window(id, rect, Window, "Console");
	}

	public virtual void Window(int windowID)
	{
		GUILayout.BeginHorizontal();
		if (GUILayout.Button("Clear Console", GUILayout.Width(100)))
		{
			log = string.Empty;
		}
		GUILayout.FlexibleSpace();
		scrollAuto = GUILayout.Toggle(scrollAuto, "Auto Scroll");
		GUILayout.EndHorizontal();
		scroll = GUILayout.BeginScrollView(scroll);
		GUILayout.TextArea(log);
		if (scrollAuto) GUI.ScrollTo(new Rect(0, 1000, 0, 0));
		GUILayout.EndScrollView();
		GUI.DragWindow();
	}

	public virtual void Main()
	{
	}
}

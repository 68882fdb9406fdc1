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
		rect = new Rect((float)50, (float)50, (float)600, (float)400);
		log = string.Empty;
		scroll = Vector2.zero;
		scrollAuto = true;
	}

	public virtual void Display(int id)
	{
		if (display) rect = GUILayout.Window(id, rect, new GUI.WindowFunction(((gui_console)this).Window), "Console", new GUILayoutOption[0]);
	}

	public virtual void Window(int windowID)
	{
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		if (GUILayout.Button("Clear Console", new GUILayoutOption[1]
		{
			GUILayout.Width((float)100)
		}))
		{
			log = string.Empty;
		}
		GUILayout.FlexibleSpace();
		scrollAuto = GUILayout.Toggle(scrollAuto, "Auto Scroll", new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
		scroll = GUILayout.BeginScrollView(scroll, new GUILayoutOption[0]);
		GUILayout.TextArea(log, new GUILayoutOption[0]);
		if (scrollAuto) GUI.ScrollTo(new Rect((float)0, (float)1000, (float)0, (float)0));
		GUILayout.EndScrollView();
		GUI.DragWindow();
	}

	public virtual void Main()
	{
	}
}

using System;
using UnityEngine;

[Serializable]
public class gui_help : MonoBehaviour
{
	public bool display;

	public Rect rect;

	private string title;

	private Texture2D icon;

	private Vector2 scroll;

	private Vector2 textscroll;

	private int selected;

	private int lastSelected;

	private int[] displayed;

	public gui_help()
	{
		rect = new Rect((float)0, (float)0, (float)500, (float)400);
		lastSelected = -1;
		displayed = new int[3];
	}

	public virtual void Display(int id)
	{
		if (display)
		{
			title = language.help;
			icon = core.gui.textureHelp;
			rect = GUILayout.Window(id, rect, new GUI.WindowFunction(((gui_help)this).Window), title, new GUILayoutOption[0]);
		}
	}

	public virtual void Dialog(int id, int delayer)
	{
	}

	public virtual void Window(int windowID)
	{
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.BeginVertical(new GUIStyle(core.gui.skin.box), new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label(language.help_topics[selected], core.gui.styleQuestsTitle, new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		GUILayout.Label((Texture)(object)core.gui.textureHelpTopic[selected], new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.Label(language.help_descriptions[selected], core.gui.styleDialogLabel, new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.EndVertical();
		if (lastSelected != selected) textscroll = Vector2.zero;
		lastSelected = selected;
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		if (GUILayout.Button("< " + language.previous, new GUILayoutOption[1]
		{
			GUILayout.Width((float)150)
		}))
		{
			if (selected > 0) selected--;
			else selected = ((global::System.Array)displayed).Length;
		}
		if (GUILayout.Button(language.next + " >", new GUILayoutOption[1]
		{
			GUILayout.Width((float)150)
		}))
		{
			if (selected < ((global::System.Array)displayed).Length) selected++;
			else selected = 0;
		}
		if (GUILayout.Button(language.close, new GUILayoutOption[1]
		{
			GUILayout.Width((float)180)
		}))
		{
			display = false;
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}

	public virtual void Main()
	{
	}
}

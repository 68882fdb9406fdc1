/*
 * Shows a help window that pages through topics. The selected index picks the title, picture and
 * description from parallel arrays in language and core.gui. The previous and next buttons step
 * through the topics with wraparound, and close hides the window.
 */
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
		rect = new Rect(0, 0, 500, 400);
		// -1 differs from any index, so the first draw counts as a topic change.
		lastSelected = -1;
		displayed = new int[3];
	}

	public virtual void Display(int id)
	{
		if (display)
		{
			title = language.help;
			icon = core.gui.textureHelp;
			rect = GUILayout.Window(id, rect, Window, title);
		}
	}

	public virtual void Dialog(int id, int delayer)
	{
	}

	public virtual void Window(int windowID)
	{
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical(new GUIStyle(core.gui.skin.box));
		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();
		GUILayout.Label(language.help_topics[selected], core.gui.styleQuestsTitle);
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.Label(core.gui.textureHelpTopic[selected]);
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.Label(language.help_descriptions[selected], core.gui.styleDialogLabel);
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.EndVertical();
		// Zeroes textscroll whenever the shown topic differs from the one drawn last time.
		if (lastSelected != selected) textscroll = Vector2.zero;
		lastSelected = selected;
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		if (GUILayout.Button("< " + language.previous, GUILayout.Width(150)))
		{
			// Indexes run from 0 to displayed.Length (3 here): previous from 0 jumps to 3 and next
			// from 3 returns to 0, so each topic array needs at least four entries.
			if (selected > 0) selected--;
			else selected = displayed.Length;
		}
		if (GUILayout.Button(language.next + " >", GUILayout.Width(150)))
		{
			if (selected < displayed.Length) selected++;
			else selected = 0;
		}
		if (GUILayout.Button(language.close, GUILayout.Width(180)))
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

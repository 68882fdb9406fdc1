using UnityEngine;
using System;

[Serializable]
public class gui_timer : MonoBehaviour
{
	public Rect rect = new Rect(0, 15, 150, 80);
	public Rect rectBackground = new Rect(0, 15, 150, 80);
	public Rect rectLevel = new Rect(0, 15, 150, 80);
	public Rect rectDuel;

	virtual public void Display()
	{
		// Nothing is drawn outside of play.
		if (!game.play) return;

		// Paused by any message box ?
		if (timer.pause)
		{
			// A short delay is renewed every frame, so the pause message stays while paused and
			// fades soon after the pause ends.
			core.gui.dialogs.message = language.message_pause;
			core.gui.dialogs.messageDelayer = 0.1f;
		}
		DisplayTime();
	}

	// Afficher le temps de jeu
	virtual public void DisplayTime()
	{
		// Timer to display as a string
		string time = timer.displayedTime;
		GUIStyle style = core.gui.styleTime;
		if (timer.small) style = core.gui.styleTimeSmall;

		// Background for timer
		bool state = GUI.enabled;
		// Controls are drawn disabled while another window has focus.
		if (core.gui.focus) GUI.enabled = false;
		// An empty timer string hides both the time and its background; the best score is still
		// drawn.
		if (timer.displayedTime != string.Empty) {
			GUI.Label(rectBackground, time, core.gui.styleTimeBackground);
			GUI.Label(rect, time, style);
		}
		
		// Display best score
		GUI.Label(rectLevel, language.score + parameters.PLAYER_QUEST_MAXSCORES, core.gui.stylePlayerLevel);
		GUI.enabled = state;
	}

	virtual public void Main()
	{
	}
}

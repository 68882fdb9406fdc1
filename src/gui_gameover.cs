/*
 * Shows the end-of-game summary. Init resets every counter string to "0" and formats the timer
 * duration; the public fields can then be set. Window lists the score and time, then an icon for
 * each reward whose text is not "0". The restart button starts a new game by running core.game.New
 * as a coroutine on this component, then hides the window. Init must run before the first draw
 * because Window indexes runes.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gui_gameover : MonoBehaviour
{
	public bool display;

	public Rect rect;

	private string title;

	private Vector2 scroll;

	public string scores;

	public string goldspinned;

	public string gold;

	public string crystals;

	public UnityScript.Lang.Array runes;

	public string time;

	public string gems;

	public string chests;

	public string barrels;

	public string idols;

	public string items;

	public gui_gameover()
	{
		rect = new Rect(0, 0, 400, 350);
	}

	public virtual void Display(int id)
	{
		if (display)
		{
			// The window is forced enabled so its restart button works even when the surrounding
			// GUI is disabled; the saved state is restored afterwards.
			bool enabled = GUI.enabled;
			GUI.enabled = true;
			title = language.gameover;
			rect = GUILayout.Window(0, rect, Window, title);
			GUI.enabled = enabled;
		}
	}

	public virtual void Window(int windowID)
	{
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.Label(new GUIContent(language.gameover_scores + scores, core.gui.textureScores), core.gui.styleGameOverLabel);
		GUILayout.Label(new GUIContent(language.gameover_time + time, core.gui.textureTime), core.gui.styleGameOverLabel);
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.Label(core.gui.textureCongratulation, core.gui.styleDialogLabel);
		GUILayout.Label(language.gameover_progress, core.gui.styleGameOverLabel);
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		if (gold != "0")
		{
			GUILayout.Label(new GUIContent(gold, core.gui.textureGold), core.gui.styleGameOverLabel);
		}
		if (crystals != "0")
		{
			GUILayout.Label(new GUIContent(crystals, core.gui.textureCrystalSmall), core.gui.styleGameOverLabel);
		}
		// Only the first of the five rune counts is shown.
		if ((string)runes[0] != "0")
		{
			GUILayout.Label(new GUIContent((string)runes[0], core.gui.textureRuneSmall), core.gui.styleGameOverLabel);
		}
		if (gems != "0")
		{
			GUILayout.Label(new GUIContent(gems, core.gui.textureGem), core.gui.styleGameOverLabel);
		}
		if (chests != "0")
		{
			GUILayout.Label(new GUIContent(chests, core.gui.textureChest), core.gui.styleGameOverLabel);
		}
		if (barrels != "0")
		{
			GUILayout.Label(new GUIContent(barrels, core.gui.textureBarrel), core.gui.styleGameOverLabel);
		}
		if (idols != "0")
		{
			// Idols use the premium item texture at index 4.
			GUILayout.Label(new GUIContent(idols, core.gui.texturePremiumItem[4]), core.gui.styleGameOverLabel);
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.Space(25);
		if (GUILayout.Button(new GUIContent(language.gameover_restart, core.gui.textureRestart)))
		{
			StartCoroutine(core.game.New(false, true));
			display = false;
		}
		GUI.DragWindow();
	}

	public virtual void Init()
	{
		time = timer.TimeFormated(timer.duration);
		// Counters are strings compared with "0" in Window, so any field left at "0" hides its
		// icon.
		runes = new UnityScript.Lang.Array(new string[5] { "0", "0", "0", "0", "0" });
		goldspinned = "0";
		gold = "0";
		crystals = "0";
		scores = "0";
		gems = "0";
		chests = "0";
		barrels = "0";
		idols = "0";
		items = "0";
	}

	public virtual void Main()
	{
	}
}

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
		rect = new Rect((float)0, (float)0, (float)400, (float)350);
	}

	public virtual void Display(int id)
	{
		if (display)
		{
			bool enabled = GUI.enabled;
			GUI.enabled = true;
			title = language.gameover;
			rect = GUILayout.Window(0, rect, new GUI.WindowFunction(((gui_gameover)this).Window), title, new GUILayoutOption[0]);
			GUI.enabled = enabled;
		}
	}

	public virtual void Window(int windowID)
	{
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		GUILayout.Label(new GUIContent(language.gameover_scores + scores, (Texture)(object)core.gui.textureScores), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		GUILayout.Label(new GUIContent(language.gameover_time + time, (Texture)(object)core.gui.textureTime), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.Label((Texture)(object)core.gui.textureCongratulation, core.gui.styleDialogLabel, new GUILayoutOption[0]);
		GUILayout.Label(language.gameover_progress, core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.FlexibleSpace();
		if (gold != "0")
		{
			GUILayout.Label(new GUIContent(gold, (Texture)(object)core.gui.textureGold), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		}
		if (crystals != "0")
		{
			GUILayout.Label(new GUIContent(crystals, (Texture)(object)core.gui.textureCrystalSmall), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		}
		if ((string)runes[0] != "0")
		{
			GUILayout.Label(new GUIContent((string)runes[0], (Texture)(object)core.gui.textureRuneSmall), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		}
		if (gems != "0")
		{
			GUILayout.Label(new GUIContent(gems, (Texture)(object)core.gui.textureGem), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		}
		if (chests != "0")
		{
			GUILayout.Label(new GUIContent(chests, (Texture)(object)core.gui.textureChest), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		}
		if (barrels != "0")
		{
			GUILayout.Label(new GUIContent(barrels, (Texture)(object)core.gui.textureBarrel), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		}
		if (idols != "0")
		{
			GUILayout.Label(new GUIContent(idols, (Texture)(object)core.gui.texturePremiumItem[4]), core.gui.styleGameOverLabel, new GUILayoutOption[0]);
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.Space((float)25);
		if (GUILayout.Button(new GUIContent(language.gameover_restart, (Texture)(object)core.gui.textureRestart), new GUILayoutOption[0]))
		{
			StartCoroutine(core.game.New(false, true));
			display = false;
		}
		GUI.DragWindow();
	}

	public virtual void Init()
	{
		time = timer.TimeFormated(timer.duration);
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

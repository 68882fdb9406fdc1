using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

[Serializable]
public class gui_quests : MonoBehaviour
{
	public bool display;
	public Rect rect = new Rect(0, 0, 800, 600);

	string title;
	Texture2D icon;
	Vector2 scroll;

	/// <summary>
	/// Each entry is an Array of {index, name, progress string, stages, mask texture, title,
	/// help}; QuestDisplay reads them by position, so Add and QuestDisplay must keep the same
	/// order.
	/// </summary>
	Array list;
	int stagesWidth = 90;
	int maskSize = 80;

	virtual public void Display(int id)
	{
		// Hidden window
		if (!display) return;

		// Refresh title%icon
		title = language.quests;
		icon = core.gui.textureBook;

		// Draw the window !
		rect = GUILayout.Window(id, rect, Window, title);
	}

	/// <summary>
	/// Rebuilds the list from scratch each time; reusing the same Array avoids a new allocation
	/// after the first call.
	/// </summary>
	virtual public void Refresh()
	{
		// List of quests, in the order that will be displayed
		if (list == null) list = new Array(); else list.Clear();
		Add("games", parameters.PLAYER_QUEST_GAMES.ToString(), parameters.GAME_STAGES_GAMES);
		Add("gems", parameters.PLAYER_QUEST_GEMS.ToString(), parameters.GAME_STAGES_GEMS);
		Add("chests", parameters.PLAYER_QUEST_CHESTS.ToString(), parameters.GAME_STAGES_CHESTS);
		Add("barrels", parameters.PLAYER_QUEST_BARRELS.ToString(), parameters.GAME_STAGES_BARRELS);
		Add("idols", parameters.PLAYER_QUEST_IDOLS.ToString(), parameters.GAME_STAGES_IDOLS);
		Add("bonuses", parameters.PLAYER_QUEST_BONUSES.ToString(), parameters.GAME_STAGES_BONUSES);
		Add("scores", parameters.PLAYER_QUEST_SCORES.ToString(), parameters.GAME_STAGES_SCORES);
		Add("maxscores", parameters.PLAYER_QUEST_MAXSCORES.ToString(), parameters.GAME_STAGES_MAXSCORES);
		Add("runes", parameters.PLAYER_QUEST_RUNES.ToString(), parameters.GAME_STAGES_RUNES);
	}

	virtual public void Window(int windowID)
	{
		// Help
		GUILayout.Label(language.quests_help, core.gui.styleShortHelp);

		// List all quests...
		scroll = GUILayout.BeginScrollView(scroll, false, true);
		// For each quest, in list order
		if (list != null && list.length > 0) foreach(Array quest in list)
		{
			QuestDisplay(quest);
		}
		else GUILayout.Label(language.loading);
		GUILayout.EndScrollView();

		// Close
		GUILayout.BeginHorizontal ();
		GUILayout.FlexibleSpace();
		if (GUILayout.Button(language.close, GUILayout.Width(180))) display = false;
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}

	// Display each quest
	virtual public void QuestDisplay(Array quest)
	{
		// The entry's fields, in the order Add stores them
		string userresult = (string)quest[2];
		// Progress is kept as a string in the entry and parsed again here; it must be an integer,
		// or int.Parse throws.
		int score = int.Parse(userresult);
		Array stages = (Array)quest[3];
		Texture2D icon = (Texture2D)quest[4];
		string name = (string)quest[5];
		string help = (string)quest[6];
		
		// Each quest, in a box
		GUILayout.BeginVertical(new GUIStyle(core.gui.skin.box));
		GUILayout.BeginHorizontal ();
		GUILayout.Space(20);
		GUILayout.Label(icon, GUILayout.Width(maskSize), GUILayout.Height(maskSize));
		GUILayout.Space(20);
		GUILayout.BeginVertical ();
		GUILayout.BeginHorizontal ();
		GUILayout.Label(name, core.gui.styleQuestsTitle);
		GUILayout.EndHorizontal();

		// Stages
		GUILayout.BeginHorizontal(GUILayout.Height(30));
		foreach(int stage in stages)
		{
			// Le succès n'est pas le même suivant que c'est passé ou pas
			Texture2D stageTexture = core.gui.textureQuestCompleted;
			// A stage shows as completed once the score equals or exceeds it.
			if (score < stage) stageTexture = core.gui.textureQuestIncompleted;

			// Image de succès, avec le bon score dedans
			GUILayout.Label(new GUIContent(stage.ToString(), stageTexture), GUILayout.Width(stagesWidth));
		}
		GUILayout.EndHorizontal();

		// Description
		GUILayout.Label(help);
		GUILayout.EndVertical();

		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	// Create a displayed quest
	virtual public void Add(string name, string progress, Array stages)
	{
		// Based on the index of list
		int index = list.length;
		string title = language.quests_titles[index];
		string help = language.quests_descriptions[index];
		int score = int.Parse(progress);

		// First stage not yet reached
		int nextStage = 0;
		// Stages are assumed ascending; with scores 5 and stages {3,10,25}, nextStage becomes 10.
		// If every stage is reached it stays 0, which the title below never shows.
		foreach(int stage in stages)
			if (stage > score)
			{	nextStage = stage;	break;	}

		// Earned and rewarded
		int last = (int)stages[stages.length - 1];
		// The "x / next" form appears only while the last stage is unmet; e.g. "(5" + progress
		// text + "10)". Once complete, only the count is shown.
		if (score < last)
			title += " (" + progress + language.quests_progess + nextStage + ")";
		else
			title += " (" + progress + ")";

		list.Add(new Array(new object[]{index, name, progress, stages, core.gui.textureMask[index], title, help}));
	}

	virtual public void Main()
	{
	}
}

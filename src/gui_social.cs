/*
 * Shows a popup with a picture and text for a reached quest stage, a rune or a score change. Each
 * coroutine plays the quest sound when sound is on, fills text by replacing placeholders, sets the
 * picture and height, then sets display and yields every frame until the OK button clears display.
 * Display keeps the window focused and drawn while display is true.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class gui_social : MonoBehaviour
{
	public bool display;
	public Rect rect = new Rect(50, 50, 400, 250);
	float rectHeight = 230;

	string title = string.Empty;
	Texture2D icon;
	string text = string.Empty;
	string question = string.Empty;
	Texture2D picture;
	bool answer;

	// Post on Facebook !
	string postText = string.Empty;
	string postType = string.Empty;
	string postValue = "0";

	virtual public void Display(int id)
	{
		if (!display) return;
		// Focusing every frame keeps this popup in front of other windows.
		GUI.FocusWindow(id);

		// Title
		title = language.social;
		rect = GUILayout.Window(id, rect, Window, title);
	}

	virtual public IEnumerator DisplayQuest(int questId, int stage)
	{
		// Stage is a 0-index ; convert it to offical 1-index ;)
		int level = stage + 1;

		if (core.Sound()) core.sounds.QuestSound();

		text = language.social_quest;

		// Complete ?
		if (stage >= 4) text = language.social_questcompleted;

		// Text contains the quest stage level (ie not index)
		text = text.Replace("%l", level.ToString());
		// stage is used unconverted as the prize index; for example stage 2 shows level 3 and the
		// prize at index 2.
		text = text.Replace("%q", language.quests_titles[questId]);
		text = text.Replace("%g", parameters.GAME_STAGES_PRIZES[stage].ToString());

		// Picture
		question = language.social_question;
		picture = core.gui.textureMask[questId];
		// The height is reset to rectHeight each time so a size from an earlier layout does not
		// carry over.
		rect.height = rectHeight;

		// A caller that yields on this coroutine resumes only after OK sets display to false.
		display = true; while (display) yield return null;
	}


	virtual public IEnumerator DisplayRunes(int runeId)
	{
		if (core.Sound()) core.sounds.QuestSound();
		text = language.social_runes;
		question = language.social_question;

		// Picture
		picture = core.gui.textureRune[runeId];
		rect.height = rectHeight;
		
		display = true; while (display) yield return null;
	}
	
	virtual public IEnumerator DisplayScores(string oldscores, string newscores)
	{
		if (core.Sound()) core.sounds.QuestSound();
		text = language.social_scores;
		text = text.Replace("%o", oldscores);
		text = text.Replace("%n", newscores);
		question = language.social_question;
		picture = core.gui.textureCongratulation;
		rect.height = rectHeight;

		display = true; while (display) yield return null;
	}

	virtual public void Window(int windowID)
	{
		GUILayout.Label(picture, core.gui.styleSocialPicture);
		GUILayout.Label(text, core.gui.styleSocialLabel);

		GUILayout.BeginVertical ();
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical ();

		GUILayout.BeginHorizontal ();
		GUILayout.FlexibleSpace();
		// Clearing display ends the waiting loop in whichever coroutine opened the popup.
		if (GUILayout.Button(language.ok, GUILayout.Width(150))) {answer=false; display=false;}
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}

	virtual public void Main()
	{
	}
}

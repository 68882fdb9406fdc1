/*
 * Draws a top panel showing gold, the scores while a game is in play, a help button and an idol
 * energy bar, whose width RefreshIdolEnergy animates and Display reads each GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_panel : MonoBehaviour
{
	public Rect rect;
	public Rect scoresRect;
	private float idolEnergyWidth;
	public int premiumItem;
	private bool premiumItemDisable;
	public gui_panel()
	{
		rect = new Rect(0, 0, 500, 70);
		scoresRect = new Rect(0, 0, 500, 55);
		premiumItem = -1;
	}

	public virtual void Display()
	{
		GUI.DrawTexture(rect, core.gui.texturePanel);
		GUILayout.BeginArea(rect);
		GUI.Label(new Rect(58, 5, 52, 31), parameters.PLAYER_GOLD.ToString(), core.gui.styleGold);
		if (game.play)
			DisplayScores();
		if (GUI.Button(new Rect(382, 5, 84, 32), language.help, core.gui.stylePremiumButton))
			core.gui.help.display = true;
		GUI.DrawTexture(new Rect(181, 47, idolEnergyWidth, core.gui.textureIdolEnergy.height), core.gui.textureIdolEnergy);
		GUILayout.EndArea();
	}

	public virtual System.Collections.IEnumerator RefreshIdolEnergy()
	{
		float part = core.gui.textureIdolEnergy.width;
		// Pixels per energy unit: energy equal to GAME_IDOL_MINENERGY fills the texture width,
		// e.g. width 100, minimum 20, energy 5 gives 25.
		part /= parameters.GAME_IDOL_MINENERGY;
		int newWidth = (int)(part * idol.energy);
		int newEnergy = idol.energy;
		if (!(idolEnergyWidth >= newWidth))
		{
			// Grows one pixel per frame, and stops where it is if idol energy changes meanwhile; a
			// smaller width is set at once below.
			while (idolEnergyWidth < newWidth)
			{
				idolEnergyWidth += 1;
				if (idol.energy != newEnergy)
					yield break;
				yield return null;
			}
		}
		idolEnergyWidth = newWidth;
	}

	public virtual void DisplayScores()
	{
		string s = scores.displayed_scores.ToString();
		// Greys the label while GUI focus is set, then restores the previous state so later
		// controls keep it.
		bool oldEnabled = GUI.enabled;
		if (core.gui.focus)
			GUI.enabled = false;
		GUI.Label(scoresRect, s, core.gui.styleScoresCurrent);
		GUI.enabled = oldEnabled;
	}

	public virtual void Main()
	{
	}
}

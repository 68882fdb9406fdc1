#pragma warning disable 109
using System;

[Serializable]
public class gui_panel : UnityEngine.MonoBehaviour
{
	public UnityEngine.Rect rect;
	public UnityEngine.Rect scoresRect;
	private float idolEnergyWidth;
	public int premiumItem;
	private bool premiumItemDisable;
	public gui_panel()
	{
		rect = new UnityEngine.Rect((float)0, (float)0, (float)500, (float)70);
		scoresRect = new UnityEngine.Rect((float)0, (float)0, (float)500, (float)55);
		premiumItem = -1;
	}

	public virtual void Display()
	{
		bool isEnabled = UnityEngine.GUI.enabled;
		UnityEngine.GUI.DrawTexture(rect, (UnityEngine.Texture)core.gui.texturePanel);
		UnityEngine.GUILayout.BeginArea(rect);
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)58, (float)5, (float)52, (float)31), parameters.PLAYER_GOLD.ToString(), core.gui.styleGold);
		if (game.play)
			DisplayScores();
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)382, (float)5, (float)84, (float)32), language.help, core.gui.stylePremiumButton))
			core.gui.help.display = true;
		// Area-relative coordinates. The width comes from RefreshIdolEnergy.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)181, (float)47, idolEnergyWidth, (float)((UnityEngine.Texture)core.gui.textureIdolEnergy).height), (UnityEngine.Texture)core.gui.textureIdolEnergy);
		UnityEngine.GUILayout.EndArea();
	}

	public virtual System.Collections.IEnumerator RefreshIdolEnergy()
	{
		// Pixels per energy unit: a 200-pixel texture with GAME_IDOL_MINENERGY 10 gives 20, so
		// energy 5 fills 100 pixels.
		float part = ((UnityEngine.Texture)core.gui.textureIdolEnergy).width;
		part /= parameters.GAME_IDOL_MINENERGY;
		int newWidth = (int)(part * idol.energy);
		int newEnergy = idol.energy;
		if (!(idolEnergyWidth >= newWidth))
		{
			// Grows one pixel per frame. If energy changes mid-animation, this run stops and
			// leaves the width where it is.
			while (idolEnergyWidth < newWidth)
			{
				idolEnergyWidth += 1;
				if (idol.energy != newEnergy)
					yield break;
				yield return null;
			}
		}
		// Reached only when no growth is needed or the loop finishes, so a lower energy shrinks
		// the bar at once.
		idolEnergyWidth = newWidth;
	}

	public virtual void DisplayScores()
	{
		string s = scores.displayed_scores.ToString();
		bool oldEnabled = UnityEngine.GUI.enabled;
		if (core.gui.focus)
			UnityEngine.GUI.enabled = false;
		UnityEngine.GUI.Label(scoresRect, s, core.gui.styleScoresCurrent);
		// Restore the previous state so that only the score label is greyed while the GUI has
		// focus.
		UnityEngine.GUI.enabled = oldEnabled;
	}

	public virtual void Main()
	{
	}
}

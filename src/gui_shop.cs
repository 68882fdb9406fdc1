/*
 * Draws a window listing artifacts priced above zero, each row with icon, name, description and
 * either a purchased label or a buy button paid in crystals or gold that calls
 * network.actions.BuyArtifact. Display draws only while display is true, the close button clears
 * that flag, and Reset empties or creates the artifacts list that Window iterates.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

// Specific display for shop (to buy artifacts)
[Serializable]
public class gui_shop : MonoBehaviour
{
	public bool display;
	public Rect rect = new Rect(0, 0, 800, 600);

	string title;
	Texture2D icon;
	Vector2 scroll;

	public Array artifacts;

	virtual public void Display(int id)
	{
		// Hidden window
		if (!display) return;


		// Refresh title%icon
		title = language.shop;
		icon = core.gui.textureChest;

		// Draw the window !
		rect = GUILayout.Window(0, rect, Window, title);
	}

	virtual public void Window(int windowID)
	{
		// Help
		GUILayout.Label(language.shop_help, core.gui.styleShortHelp);

		// List of artifacts
		scroll = GUILayout.BeginScrollView(scroll, false, true);

		// Essayer tous les artifacts
		if (artifacts != null && artifacts.length > 0) foreach(Artifact art in artifacts)
		{
			// Artifacts with priceInt of 0 or less are skipped, so they never appear in the shop.
			if (art.priceInt > 0) DisplayArtifact(art);
		}

		// Petit espacement vertical final
		GUILayout.BeginVertical();
		// Flexible space at the end of the scroll content keeps the rows packed at the top.
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();

		// Fermer la grille
		GUILayout.EndScrollView();

		// Close
		GUILayout.BeginHorizontal(GUILayout.Height(35));
		GUILayout.FlexibleSpace();
		if (GUILayout.Button(language.close, GUILayout.Width(180))) display = false;
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}

	virtual public void DisplayArtifact(Artifact art)
	{
		GUILayout.BeginHorizontal(new GUIStyle(core.gui.skin.box));

			// PArt 1
			GUILayout.BeginVertical();
			GUILayout.Label(art.icon, GUILayout.Width(64), GUILayout.Height(68));
			GUILayout.EndVertical();

			// Part 2
			GUILayout.BeginVertical();
				
				// Description
				GUILayout.Label(art.name, core.gui.styleArtifactName);
				GUILayout.Label(art.description, 
					GUILayout.Width(200));
				GUILayout.FlexibleSpace();

				GUILayout.EndVertical();

			// Part 4
			GUILayout.FlexibleSpace();
			// A value of 1 at the artifact's id marks it as owned; any other value shows a buy
			// button.
			if (parameters.PLAYER_ARTIFACTS[art.id] == 1)
			{
				// Artifact not buyable
				GUILayout.Label(language.shop_purchased, core.gui.styleArtifactPurchased);
			}
			else
			{
				// The enabled state is saved so that greying out an unaffordable button does not
				// leak into later GUI calls.
				bool oldstate = GUI.enabled;

				// Pay with crystals
				if (art.crystals)
				{
					// The check is strictly less than, so with 40 crystals a price of 50 disables
					// the button, while a price of 40 leaves it enabled.
					if (parameters.PLAYER_CRYSTALS < art.priceInt) GUI.enabled = false;
					if (GUILayout.Button (new GUIContent(art.buytext, core.gui.textureCrystalSmall),
					    core.gui.styleShopButton, GUILayout.Width(150))) network.actions.BuyArtifact(art);
				}

				// Pay with gold
				else
				{
					if (parameters.PLAYER_GOLD < art.priceInt) GUI.enabled = false;
					if (GUILayout.Button (new GUIContent(art.buytext, core.gui.textureGold),
					    core.gui.styleShopButton, GUILayout.Width(150))) network.actions.BuyArtifact(art);
				}

				// Restores the state saved above for both payment branches.
				GUI.enabled = oldstate;
			}
			GUILayout.EndHorizontal();
	}


	virtual public void Reset()
	{
		// An existing Array is cleared in place, so any other holder of the same reference sees it
		// empty too.
		if (artifacts != null) artifacts.Clear();
		else artifacts = new Array();
	}

	virtual public void Main()
	{
	}
}

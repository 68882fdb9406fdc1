using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class gui_totem : MonoBehaviour
{
	public bool display;
	float progressPart;
	float tooltipDelay = 0.1f;
	float tooltipDelayer;
	totem target;
	public Rect rect = new Rect(0, 0, 400, 300);
	
	virtual public void Start()
	{
		// Stores one hundredth of the window's x position, e.g. 0 with the default rect.
		progressPart = rect.x / 100;
	}

	// Show this dialog once
	virtual public void Show(totem newTarget)
	{
		target = newTarget;

		// Camera around target
		string animation = "totem1";
		// Id 1 falls through to totem1, and there is no totem2 mapping; ids above 3 share totem5.
		if (target.id == 2) animation = "totem3";
		else if (target.id == 3) animation = "totem4";
		else if (target.id > 3) animation = "totem5";
		core.cam.animations.Play(animation, 2);

		display = true;
	}

	// Create it
	virtual public void Display(int id)
	{
		// Not displayed or closed ?
		if (!display) return;

		// Draw the window !
		rect = GUILayout.Window(id, rect, Window, language.totem_name[target.id]);
	}

	virtual public void Window(int windowID)
	{
		// Bonus given by this totem
		GUILayout.Label(language.totem_bonus + parameters.GAME_TOTEMS_BONUSES[target.id], core.gui.styleDialogLabel);
			
		// Rune cost to activate this totem ; bonus if activated
		if (target.activated)
			GUILayout.Label(core.gui.textureTotem, new GUIStyle(core.gui.styleTotemText));
		else
			GUILayout.Label(
				new GUIContent(parameters.PLAYER_RUNES1 + " / " + parameters.GAME_TOTEMS_RANGES[target.id],
				               core.gui.textureRune[0]), core.gui.styleDialogLabel);
			
		// How to use
		GUILayout.Label(language.totem_tip, core.gui.styleDialogLabel);
			
		GUILayout.BeginHorizontal ();
		GUILayout.FlexibleSpace();

			// Pick once
			if (!target.activated)
			{
				bool oldstate = GUI.enabled;
				// Only the first rune counter is compared against the totem's required amount.
				if (parameters.PLAYER_RUNES1 < parameters.GAME_TOTEMS_RANGES[target.id]) GUI.enabled = false;
				if (GUILayout.Button (new GUIContent(language.totem_activate, core.gui.textureConfirm), GUILayout.Width(200)))
				{
					target.Activate();
					// Hides the dialog for a second after activation, then shows it again in the
					// activated state.
					StartCoroutine(Delay());
				}
				GUI.enabled = oldstate;
			}

			// Close this window
			if (GUILayout.Button(language.close, GUILayout.Width(180)))
			{
				// Returns the camera from the totem animation started in Show.
				core.cam.animations.PlayBack();
				display = false;
			}
			
			GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}

	// Hide the dialog for a second
	virtual public IEnumerator Delay()
	{
		display = false;
		yield return new WaitForSeconds(1);
		display = true;
	}

	virtual public void Main()
	{
	}
}

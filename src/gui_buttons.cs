/*
 * Draws the HUD buttons at the rects gui.OnResolutionChange lays out: a sound toggle, pause/play,
 * exit, and bottom buttons that open or close the shop, quests and diamond windows. Each toggle
 * calls gui.CloseWindows before showing its own window, so opening one hides the others. Sound and
 * pause state come from static sounds and timer fields read on every pass.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class gui_buttons : MonoBehaviour
{
	private bool opened;
	public Rect btnMenuRect = new Rect(0, 0, 100, 100);
	public Rect menuRect = new Rect(0, 0, 100, 600);
	public Rect btn1Rect = new Rect(0, 0, 75, 75);
	public Rect btn2Rect = new Rect(0, 0, 50, 50);
	public Rect btn3Rect = new Rect(0, 0, 50, 50);
	public Rect btn4Rect = new Rect(0, 0, 50, 50);
	public Rect btn5Rect = new Rect(0, 0, 50, 50);
	public Rect btn6Rect = new Rect(0, 0, 50, 50);
	public Rect btn7Rect = new Rect(0, 0, 50, 50);
	public Rect btn8Rect = new Rect(0, 0, 50, 50);
	public Rect btn100Rect = new Rect(0, 0, 50, 50);
	public Rect btn101Rect = new Rect(0, 0, 50, 50);
	public Rect btn110Rect = new Rect(0, 0, 50, 50);

	public virtual void Display()
	{
		// The button shows the current state, and each click also saves the new sound setting
		// through the options.
		if (sounds.@on && !sounds.disable)
		{
			if (GUI.Button(this.btn100Rect, core.gui.textureSound, core.gui.styleButtonBig))
			{
				core.sounds.Off();
				core.options.SaveSound();
			}
		}
		else
		{
			if (GUI.Button(this.btn100Rect, core.gui.textureSoundOff, core.gui.styleButtonBig))
			{
				core.sounds.On();
				core.sounds.WindowSound();
				core.options.SaveSound();
			}
		}
		// The current GUI.enabled is saved so that pause/play can stay clickable while paused in
		// play, even though gui disables everything else. It is restored afterwards so later
		// buttons keep gui's setting.
		bool state = GUI.enabled;
		if (timer.pause && game.play)
		{
			GUI.enabled = true;
		}
		Texture2D texture = core.gui.texturePause;
		if (timer.pause)
		{
			texture = core.gui.texturePlay;
		}
		if (GUI.Button(this.btn101Rect, texture, core.gui.styleButtonBig))
		{
			// Pausing also disables the GUI and closes the open windows. Resuming enables the GUI
			// again.
			core.timer.Pause();
			if (timer.pause)
			{
				core.gui.disable = true;
				core.gui.CloseWindows();
			}
			else
			{
				core.gui.disable = false;
			}
			if (core.Sound())
			{
				core.sounds.WindowSound();
			}
		}
		GUI.enabled = state;
		if (GUI.Button(this.btn110Rect, core.gui.textureExit, core.gui.styleButtonBig))
		{
			this.StartCoroutine(this.OnExitGame());
		}
		this.BottomLeftButtons();
		this.BottomRightButtons();
	}

	public virtual IEnumerator OnExitGame()
	{
		// Waits until the yes/no dialog closes, then quits only on a yes answer.
		yield return this.StartCoroutine(core.gui.Dialog(language.game_exit, language.game_exit_title, true, core.gui.textureFlag));
		
		if (core.gui.dialogs.answer)
		{
			print("Quit game");
			Application.Quit();
		}
	}

	public virtual void BottomRightButtons()
	{
		bool state = GUI.enabled;
		GUI.enabled = false;
		if (GUI.Button(this.btn1Rect, core.gui.textureDuel, core.gui.styleButtonBig))
		{
			if (!core.gui.shop.display)
			{
				core.gui.CloseWindows();
				if (core.Sound())
				{
					core.sounds.WindowSound();
				}
			}
			else
			{
				core.gui.shop.display = false;
			}
		}
		GUI.enabled = state;
		// Toggles the shop window. A click while the shop is open only hides it.
		if (GUI.Button(this.btn7Rect, core.gui.textureInventory, core.gui.styleButtonBig))
		{
			if (!core.gui.shop.display)
			{
				core.gui.CloseWindows();
				core.gui.shop.display = true;
				if (core.Sound())
				{
					core.sounds.WindowSound();
				}
			}
			else
			{
				core.gui.shop.display = false;
			}
		}
		// Same toggle pattern for the quests window.
		if (GUI.Button(this.btn8Rect, core.gui.textureQuests, core.gui.styleButtonBig))
		{
			if (!core.gui.quests.display)
			{
				core.gui.CloseWindows();
				core.gui.quests.display = true;
				if (core.Sound())
				{
					core.sounds.WindowSound();
				}
			}
			else
			{
				core.gui.quests.display = false;
			}
		}
	}

	public virtual void BottomLeftButtons()
	{
		// The diamonds shop button is a toggle like the shop and quest buttons; the window exists
		// once gui.Load has added it.
		if (core.gui.payment && GUI.Button(this.btn2Rect, core.gui.textureCrystal, core.gui.styleButtonBig))
		{
			if (!core.gui.payment.display)
			{
				core.gui.CloseWindows();
				core.gui.payment.display = true;
				if (core.Sound())
				{
					core.sounds.WindowSound();
				}
			}
			else
			{
				core.gui.payment.display = false;
			}
		}
	}

	public virtual void TopRightButtons()
	{
	}

	public virtual void PremiumIdol()
	{
	}
}

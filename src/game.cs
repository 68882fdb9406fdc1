/*
 * Runs the round lifecycle. New resets every subsystem, plays the restart effects when asked,
 * spawns items, re-enables input and sets play. Restart clears play and runs New. IsOver looks for
 * a remaining combination, rare item or usable idol. When none remain, it offers the premium idol
 * or starts GameOver. GameOver shuts input, plays the end animation and waits for the save before
 * showing the game over window.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class game : MonoBehaviour {
	[System.NonSerialized]
	public static bool play;
	[System.NonSerialized]
	public static bool ignoregameover = false;
	
	public virtual IEnumerator New (bool restart, bool aftergameover) {
		//reset
		core.events.Reset();
		core.premium.Reset();
		core.scores.Reset();
		core.idol.Reset();
		core.cells.Reset();
		core.hint.Reset();
		
		// One frame passes between the resets and any restart effects or item spawning.
		yield return null;
		
		// On a first launch, both flags are false, so items spawn at once without effects or
		// delay.
		if (restart || aftergameover){
			if (aftergameover) core.cam.animations.PlayBack();
			if (core.Sound()) core.sounds.RestartSound();
			StartCoroutine(core.idol.Rotate());
			core.effects.RestartFX(new Vector3(0,0,0));
			yield return new WaitForSeconds(0.5f);
		}
		
		core.cells.SpawnNewItems();
		
		yield return null;
		
		core.control.Enable();
		core.gui.Enable();
		
		// play turns true only after items exist and input is on; hint.SetTarget shows nothing
		// while play is false.
		play = true;
		core.timer.Reset();
		
		if (parameters.PLAYER_FIRSTGAME) core.hint.Helper();
	}
	
	public virtual void Restart () {
		// Clearing play first makes any pending delayed hint end without showing its arrow.
		play = false;
		core.gui.Disable();
		StartCoroutine(New(true, false));
	}
	public virtual IEnumerator GameOver () {
		core.gui.CloseWindows();
		core.gui.Disable();
		core.cells.UnselectCells();
		
		play = false;
		// GameOver clears ignoregameover; IsOver sets it again from the time left.
		ignoregameover = false;
		
		if (core.Sound()) core.sounds.GameoverSound();
		
		core.cam.animations.Play("end", 1f);
		core.gui.gameover.Init();
		
		// The game over window is shown only after the save coroutine completes.
		yield return StartCoroutine(network.actions.SaveGame());
		
		core.gui.gameover.display = true;
	}
	
	public virtual IEnumerator IsOver () {
		GameObject rareitem = core.cells.ItemsExists();
		GameObject combination = core.cells.CombinationsExists();
		bool idol = global::idol.canUse;
		
		// In the last tooSmallTime seconds the round cannot end here; the timer ends it soon
		// after.
		ignoregameover = timer.time < timer.tooSmallTime;
		
		if (!ignoregameover)
		if (!rareitem && !combination && !idol) {
			if (core.premium.CanUseIdol()) {
				yield return StartCoroutine(core.gui.Dialog(language.gameover_questation, language.gameover_questation_title, true, core.gui.textureTime));
				if (core.gui.dialogs.answer) core.premium.UseIdol(); else StartCoroutine(GameOver());
			} else StartCoroutine(GameOver());
		}
		
		// Priority order: a combination gets the hint first, then a rare item, and only then is
		// the idol fired automatically.
		if (combination) StartCoroutine(core.hint.SetTarget(combination, true));
		else if (rareitem) StartCoroutine(core.hint.SetTarget(rareitem, true));
		else if (idol) StartCoroutine(core.idol.Use());
	}
	public virtual void Main() {}
}

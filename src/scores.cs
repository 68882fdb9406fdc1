/*
 * Tracks the score for one game: real_scores jumps at once while displayed_scores counts up to it
 * over frames. A gem clear scores the squared gem count times a combo multiplier that grows while
 * the same item id repeats.
 */
using UnityEngine;
using System.Collections;

public class scores : MonoBehaviour{

	[System.NonSerialized]
	public static int real_scores = 0;

	[System.NonSerialized]
	public static int displayed_scores = 0;

	[System.NonSerialized]
	public static int displayed_scores_speed = 8000;

	[System.NonSerialized]
	public static int scores_bonus = 0;

	[System.NonSerialized]
	public static int scores_bonus_id = -1;

	[System.NonSerialized]
	public static int playerLevel = 0;

	public virtual void Reset(){
		real_scores = 0;
		displayed_scores = 0;
		this.ResetBonus();
	}

	public virtual int GetLevel(){
		// playerLevel caches the result; 0 means not computed, which ResetLevel restores.
		if (playerLevel == 0) playerLevel = (int)(Mathf.Ceil(parameters.PLAYER_QUEST_MAXSCORES / 10000) + 1);
		return playerLevel;
	}

	public virtual void ResetLevel(){
		playerLevel = 0;
	}

	public virtual void IncreaseByGems(int gemsCount, int itemId){
		int bonus = this.CheckBonus(itemId);
		// Example with GAME_RATE_GEMS at 10: 4 gems give 4*10*4 = 160, doubled to 320 on a second
		// clear of the same id.
		int new_scores = gemsCount * parameters.GAME_RATE_GEMS * gemsCount;
		new_scores *= bonus;
		StartCoroutine(this.Increase(new_scores));
		StartCoroutine(core.effects.ScoresFX(new_scores, bonus, itemId, false));
		core.events.AddGems(itemId, gemsCount);
	}

	public virtual IEnumerator Increase(int new_scores){
		real_scores += new_scores;
		// The time bonus is new_scores divided by GAME_TIME_PERSCORE in integer division, so
		// 250/100 adds 2 seconds. A value of zero skips the bonus.
		if(parameters.GAME_TIME_PERSCORE != 0) core.timer.Increase(new_scores / parameters.GAME_TIME_PERSCORE);
		// Climbs 8000 points per second, then snaps to real_scores to drop any overshoot.
		while (displayed_scores < real_scores){
			displayed_scores = (int)(displayed_scores + Time.deltaTime * displayed_scores_speed);
			yield return null;
		}
		displayed_scores = real_scores;
		if (real_scores > 5000) core.gui.help.Dialog(1, 2);
		if (real_scores > 10000) core.gui.help.Dialog(2, 2);
	}

	public virtual int CheckBonus(int itemId){
		// Repeating the last id gives 1, 2, 3 and so on; a different id restarts at 1.
		if (itemId != scores_bonus_id) this.ResetBonus();
		scores_bonus++;
		scores_bonus_id = itemId;
		return scores_bonus != 0 ? scores_bonus : 1;
	}

	public virtual void ResetBonus(){
		scores_bonus = 0;
		scores_bonus_id = -1;
	}

	public virtual void Main() {
	}
}

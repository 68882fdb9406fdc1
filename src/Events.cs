/*
 * Records a game's events as comma-separated strings: a numeric code followed by values. At the
 * end, GetResult replays them to total the score, counts, same-gem combos and extra playtime.
 * SaveQuests then advances the player's quest counters and gold in parameters, and a list of
 * result strings is returned. Reset must run before any Add, since the list starts null. GetResult
 * writes to the player totals, so each call adds the same game again.
 */
using System;
using UnityEngine;
using System.Collections;
using Array = UnityScript.Lang.Array;

[Serializable]
public class events : MonoBehaviour {
	/// <summary>
	/// Null until Reset creates it.
	/// </summary>
	private ArrayList arrEvents;
	private int MaxRune = 4;

	public virtual void Reset() { if (arrEvents != null) arrEvents.Clear(); else arrEvents = new ArrayList(); }
	/// <summary>
	/// An empty value yields the bare code. For example, AddChest stores "2" and AddGems(3,4)
	/// stores "1,3,4".
	/// </summary>
	public virtual void Add(string eventId, string value) { string event_ = eventId; if (value != String.Empty) event_ += ("," + value); arrEvents.Add(event_); }
	public virtual void AddGems(int itemId, int count) { Add("1", itemId.ToString() + "," + count.ToString()); }
	public virtual void AddChest() { Add("2", string.Empty); }
	public virtual void AddBarrel(int power) {	Add("3", power.ToString()); }
	public virtual void AddIdol(int reseted, int energy) { Add("4",reseted.ToString() + "," + energy.ToString()); }
	public virtual void AddRune(int id) {	Add("5", id.ToString()); }
	public virtual void AddClock() { Add("6", string.Empty); }
	public virtual void AddPremiumItem(int id) { Add("10", id.ToString()); }
	public virtual void AddTotem(int id) { Add("15", id.ToString()); }
	public virtual void AddRandomChance(int rnd, int type) { Add("20", rnd.ToString() + "," + type.ToString()); }
	public virtual void SpinGold(int gold) { Add("25", gold.ToString()); }
	public virtual void SpinCrystals(int crystals) { Add("26", crystals.ToString()); }

	public virtual Array GetResult () {
		// Captured before SaveQuests overwrites PLAYER_QUEST_MAXSCORES, so "scoresupdated" can
		// report the old best.
		int prev_scores = parameters.PLAYER_QUEST_MAXSCORES;
		int gems = 0, chests = 0, barrels = 0, idols = 0, max_combo = 0, longstreak_score = 0, scores = 0;
		int item_type = -1, item_type_combo = 1, used_items_total = 0;
		int[] runes = new int[5];
		int gold_spinned = 0, crystals_spinned = 0, runes_earned = 0, gold_earned = 0;
		int playtime = parameters.GAME_TIMER;
		int cp_scores = 0;
		foreach (string myevent in arrEvents) {
			string[] eventParams = myevent.Split(',');
			switch (eventParams[0]) {
				case "1":
					int itemType = int.Parse(eventParams[1]);
					int itemCount = int.Parse(eventParams[2]);
					gems += itemCount;
					// Consecutive gem events of the same type raise the combo; a different type
					// resets it to 1. max_combo keeps the longest run.
					if (itemType == item_type) item_type_combo++; else item_type_combo = 1;
					if (item_type_combo > max_combo) max_combo = item_type_combo;
					item_type = itemType;
					// The score grows with the square of the count. With 3 gems, GAME_RATE_GEMS 10
					// and combo 2: 3*10*3*2 = 180.
					int score = (itemCount * parameters.GAME_RATE_GEMS) * itemCount * item_type_combo;
					cp_scores += score;
					// Integer division. It is skipped when the divisor is zero.
					if (parameters.GAME_TIME_PERSCORE != 0) playtime = playtime + score / parameters.GAME_TIME_PERSCORE;
					if (score > longstreak_score) longstreak_score = score;
					break;
				case "2":
					chests += 1;
					gold_earned += parameters.GAME_RATE_CHEST;
					break;
				case "3":
					barrels += 1;
					break;
				case "4":
					idols += 1;
					break;
				case "5":
					int rune = int.Parse(eventParams[1]);
					// The rune id must be 0 to 4, the bounds of runes.
					runes[rune] += 1;
					runes_earned += 1;
					break;
				case "6":
					playtime += parameters.GAME_TIME_CLOCK;
					break;
				case "10":
					used_items_total += 1;
					break;
				// Totem and random-chance events are recorded but do not affect the result.
				case "15": break;
				case "20": break;
				case "25":
					gold_spinned += int.Parse(eventParams[1]);
					break;
				case "26":
					crystals_spinned += int.Parse(eventParams[1]);
					break;
			}
		}

		// Computed before SaveQuests raises the stored best, so it compares against the previous
		// record.
		string topmessage = CheckScores(cp_scores);
		// Argument mapping: max_combo fills bonuses, longstreak_score fills scores and cp_scores
		// fills maxscores.
		Array quests = SaveQuests(gold_earned, gems, chests, barrels, idols, max_combo, longstreak_score, cp_scores, runes_earned);
		Array saved_runes = SaveRunes(runes);
		if (topmessage!=String.Empty) quests.Add("scoresupdated," + prev_scores + "," + cp_scores);
		quests.Add("scores," + cp_scores);
		if (gold_spinned > 0) quests.Add("goldspinned," + gold_spinned);
		if (crystals_spinned > 0) quests.Add("crystalsspinned," + crystals_spinned);
		quests.Add("runes," + runes[0] + "," + runes[1] + "," + runes[2] + "," + runes[3] + "," + runes[4]);
		quests.Add("storys," + saved_runes[0] + "," + saved_runes[1] + "," + saved_runes[2] + "," + saved_runes[3] + "," + saved_runes[4]);
		quests.Add("useditems," + used_items_total);
		return quests;
	}

	/// <summary>
	/// Returns "top" only when score is strictly above the stored best, otherwise an empty string.
	/// </summary>
	public virtual string CheckScores(int score) {
		string topmessage = string.Empty;
		if ((parameters.PLAYER_QUEST_MAXSCORES < score)) topmessage = "top";
		return topmessage;
	}

	/// <summary>
	/// For each counter, stage i is reached when the old value is below GAME_STAGES_xxx[i] and the
	/// new value is at or above it. Each stage reached adds GAME_STAGES_PRIZES[i], an index shared
	/// by every counter, and records "quest,&lt;category&gt;,i". Example: 4 games played and stage
	/// thresholds of 1, 5 and 10 means this game reaches stage 1. Games, gems, chests, barrels,
	/// idols and runes accumulate, while bonuses, scores and maxscores are bests that change only
	/// when beaten.
	/// </summary>
	public virtual Array SaveQuests(int earnedgold, int gems, int chests, int barrels, int idols, int bonuses, int scores, int maxscores, int runes) {
		Array quests = new Array();
		int prize = earnedgold;	
		var i = 0;
		var quest_task = 0;
		var CP_games = parameters.PLAYER_QUEST_GAMES;
		var CP_games_new = CP_games + 1;
		for (i = 0; i < parameters.GAME_STAGES_GAMES.length; i++) {
			quest_task = (int)parameters.GAME_STAGES_GAMES[i];
			if (CP_games < quest_task && CP_games_new >= quest_task) {
				prize += parameters.GAME_STAGES_PRIZES[i];
				quests.Add("quest,0," + i);
			}
		}
		// Incremented after the check so that the old value is still available for comparison.
		parameters.PLAYER_QUEST_GAMES ++;

		var CP_gems = parameters.PLAYER_QUEST_GEMS;
		var CP_gems_new = CP_gems + gems;
		for (i = 0; i < parameters.GAME_STAGES_GEMS.length; i++) {
			quest_task = (int)parameters.GAME_STAGES_GEMS[i];
			if (CP_gems < quest_task && CP_gems_new >= quest_task) {
				prize += parameters.GAME_STAGES_PRIZES[i];
				quests.Add("quest,1," + i);
			}
		}
		quests.Add("gems," + gems);
		parameters.PLAYER_QUEST_GEMS += gems;

		var CP_chests = parameters.PLAYER_QUEST_CHESTS;
		var CP_chests_new = CP_chests + chests;
		for (i = 0; i < parameters.GAME_STAGES_CHESTS.length; i++) {
			quest_task = (int)parameters.GAME_STAGES_CHESTS[i];
			if (CP_chests < quest_task && CP_chests_new >= quest_task) {
				prize += parameters.GAME_STAGES_PRIZES[i];
				quests.Add("quest,2," + i);
			}
		}
		quests.Add("chests," + chests);
		parameters.PLAYER_QUEST_CHESTS += chests;

		var CP_barrels = parameters.PLAYER_QUEST_BARRELS;
		var CP_barrels_new = CP_barrels + barrels;
		for (i = 0; i < parameters.GAME_STAGES_BARRELS.length; i++) {
			quest_task = (int)parameters.GAME_STAGES_BARRELS[i];
			if (CP_barrels < quest_task && CP_barrels_new >= quest_task) {
				prize += parameters.GAME_STAGES_PRIZES[i];
				quests.Add("quest,3," + i);
			}
		}
		quests.Add("barrels," + barrels);
		parameters.PLAYER_QUEST_BARRELS += barrels;

		var CP_idols = parameters.PLAYER_QUEST_IDOLS;
		var CP_idols_new = CP_idols + idols;
		for (i = 0; i < parameters.GAME_STAGES_IDOLS.length; i++) {
			quest_task = (int)parameters.GAME_STAGES_IDOLS[i];
			if (CP_idols < quest_task && CP_idols_new >= quest_task) {
				prize += parameters.GAME_STAGES_PRIZES[i];
				quests.Add("quest,4," + i);
			}
		}
		quests.Add("idols," + idols);
		parameters.PLAYER_QUEST_IDOLS += idols;

		var CP_bonuses = parameters.PLAYER_QUEST_BONUSES;
		var CP_bonuses_new = bonuses;
		// A lower or equal result leaves the stored best and the stages unchanged.
		if (CP_bonuses_new > CP_bonuses) {
			parameters.PLAYER_QUEST_BONUSES = bonuses;
			for (i = 0; i < parameters.GAME_STAGES_BONUSES.length; i++) {
				quest_task = (int)parameters.GAME_STAGES_BONUSES[i];
				if (CP_bonuses < quest_task && CP_bonuses_new >= quest_task) {
					prize += parameters.GAME_STAGES_PRIZES[i];
					quests.Add("quest,5," + i);
				}
			}
		}

		var CP_scores = parameters.PLAYER_QUEST_SCORES;
		var CP_scores_new = scores;
		if (CP_scores_new > CP_scores) {
			parameters.PLAYER_QUEST_SCORES = scores;
			for (i = 0; i < parameters.GAME_STAGES_SCORES.length; i++) {
				quest_task = (int)parameters.GAME_STAGES_SCORES[i];
				if (CP_scores < quest_task && CP_scores_new >= quest_task) {
					prize += parameters.GAME_STAGES_PRIZES[i];
					quests.Add("quest,6," + i);
				}
			}
		}

		var CP_maxscores = parameters.PLAYER_QUEST_MAXSCORES;
		var CP_maxscores_new = maxscores;
		if (CP_maxscores_new > CP_maxscores) {
			parameters.PLAYER_QUEST_MAXSCORES = maxscores;
			for (i = 0; i < parameters.GAME_STAGES_MAXSCORES.length; i++) {
				quest_task = (int)parameters.GAME_STAGES_MAXSCORES[i];
				if (CP_maxscores < quest_task && CP_maxscores_new >= quest_task) {
					prize += parameters.GAME_STAGES_PRIZES[i];
					quests.Add("quest,7," + i);
				}
			}
		}

		var CP_runes = parameters.PLAYER_QUEST_RUNES;
		var CP_runes_new = CP_runes + runes;
		for (i = 0; i < parameters.GAME_STAGES_RUNES.length; i++) {
			quest_task = (int)parameters.GAME_STAGES_RUNES[i];
			if (CP_runes < quest_task && CP_runes_new >= quest_task) {
				prize += parameters.GAME_STAGES_PRIZES[i];
				quests.Add("quest,8," + i);
			}
		}
		quests.Add("runes," + runes);
		parameters.PLAYER_QUEST_RUNES += runes;

		// The prize includes the chest gold passed in as earnedgold and is added to the player's
		// gold only when positive.
		if (prize > 0) {
			parameters.PLAYER_GOLD += prize;
			quests.Add("goldearned," + prize);
		}
		return quests;
	}

	public virtual int[] SaveRunes(int[] runes) {
		int[] saved_runes = new int[5];
		// The stored totals change only when at least one rune type was earned.
		if (runes[0]>0 || runes[1]>0 || runes[2]>0 || runes[3]>0 || runes[4]>0)
		{				
			parameters.PLAYER_RUNES1 += runes[0];
			parameters.PLAYER_RUNES2 += runes[1];
			parameters.PLAYER_RUNES3 += runes[2];
			parameters.PLAYER_RUNES4 += runes[3];
			parameters.PLAYER_RUNES5 += runes[4];
		}
		return saved_runes;
	}
}

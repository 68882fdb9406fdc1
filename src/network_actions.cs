/*
 * Keeps the player profile in local preferences, with every key prefixed by the player's uid.
 * GetPlayerInfo rebuilds the shop list, reads gold, crystals, premium, runes, quest counters,
 * owned artifacts and totems into shared parameters, and reapplies artifact effects. SaveGame
 * reads the result rows of a finished game, fills the game-over screen, runs the quest and score
 * displays one after another, then stores the profile through SavePlayerInfo. Both paths end in
 * OnProfileUpdate so quests and totems redraw from the new values. The first-game flag links them:
 * GetPlayerInfo raises it, and SavePlayerInfo reports and clears it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class network_actions : MonoBehaviour
{
	/// <summary>
	/// True only until the first GetPlayerInfo finishes, so a later call can never mark a first
	/// game again.
	/// </summary>
	private bool firsttime_getplayerinfo;

	[NonSerialized]
	public static bool refresh_users_scores;

	[NonSerialized]
	public static bool refresh_quests;

	[NonSerialized]
	public static bool refresh_mask;

	[NonSerialized]
	public static bool refresh_runes;

	[NonSerialized]
	public static bool refresh_inventory;

	[NonSerialized]
	public static bool refresh_artifacts;

	[NonSerialized]
	public static bool refresh_buyartifact;

	[NonSerialized]
	public static bool refresh_sellartifact;

	[NonSerialized]
	public static bool refresh_useartifact;

	[NonSerialized]
	public static bool refresh_duels;

	public network_actions()
	{
		firsttime_getplayerinfo = true;
	}

	public virtual System.Collections.IEnumerator SaveGame()
	{
		// Each row holds a type followed by up to five fields read by position; a row whose type
		// matches none of the branches below is ignored.
		UnityScript.Lang.Array result = core.events.GetResult();
		core.gui.StatusHide();
		// Net gold for the game is earned minus spent; for example, goldearned 120 and goldspinned
		// 20 show 100. int.Parse throws on non-numeric text, which ends the coroutine before
		// anything is saved.
		int gold = 0;
		foreach (string row in result)
		{
			string type = parameters.Arg(row, 0);
			string value = parameters.Arg(row, 1);
			string value2 = parameters.Arg(row, 2);
			string value3 = parameters.Arg(row, 3);
			string value4 = parameters.Arg(row, 4);
			string value5 = parameters.Arg(row, 5);
			if (type == "scores")
			{
				core.gui.gameover.scores = value;
			}
			else if (type == "goldearned")
			{
				gold += int.Parse(value);
			}
			else if (type == "goldspinned")
			{
				gold -= int.Parse(value);
			}
			else if (type == "crystalsspinned")
			{
				// A nonzero amount is shown with a minus sign, so 5 becomes -5 while 0 stays 0.
				if (value != "0")
				{
					value = "-" + value;
				}
				core.gui.gameover.crystals = value;
			}
			else if (type == "runes")
			{
				core.gui.gameover.runes[0] = value;
				core.gui.gameover.runes[1] = value2;
				core.gui.gameover.runes[2] = value3;
				core.gui.gameover.runes[3] = value4;
				core.gui.gameover.runes[4] = value5;
			}
			else if (type == "gems")
			{
				core.gui.gameover.gems = value;
			}
			else if (type == "chests")
			{
				core.gui.gameover.chests = value;
			}
			else if (type == "barrels")
			{
				core.gui.gameover.barrels = value;
			}
			else if (type == "idols")
			{
				core.gui.gameover.idols = value;
			}
			else if (type == "useditems")
			{
				core.gui.gameover.items = value;
			}
			else if (type == "quest")
			{
				// Quest and score rows wait for their display coroutine to finish, so later rows
				// are handled only after it.
				yield return StartCoroutine(core.gui.social.DisplayQuest(int.Parse(value), int.Parse(value2)));
			}
			else if (type == "scoresupdated")
			{
				yield return StartCoroutine(core.gui.social.DisplayScores(value, value2));
				// The level score is reset only after the new scores have been displayed.
				core.scores.ResetLevel();
			}
		}
		core.gui.gameover.gold = gold.ToString();
		// SavePlayerInfo returns the first-game flag as it was before clearing it, so this dialog
		// appears only after the player's first game.
		if (SavePlayerInfo())
		{
			yield return StartCoroutine(core.gui.Dialog(language.game_rate, language.game_rate_title, true, core.gui.textureRate));
			// A yes answer opens an external link.
			if (core.gui.dialogs.answer)
			{
				print("Open URL");
				Application.OpenURL("market://details?id=com.Evdarel.DiamondIdol");
			}
		}
		OnProfileUpdate();
	}

	/// <summary>
	/// Returns whether this was the first game. On the first game it also creates the logins key at
	/// 0, so the next GetPlayerInfo finds the key and counts logins from 1.
	/// </summary>
	public virtual bool SavePlayerInfo()
	{
		bool result = parameters.PLAYER_FIRSTGAME;
		if (parameters.PLAYER_FIRSTGAME)
		{
			parameters.PLAYER_FIRSTGAME = false;
			PlayerPrefs.SetInt(parameters.sapi_uid + "_logins", 0);
		}
		SaveMoney();
		// Premium is stored as 1 or 0 and read back through IntToBoolean.
		if (parameters.PLAYER_PREMIUM)
		{
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(parameters.sapi_uid, "_premium"), 1);
		}
		else
		{
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(parameters.sapi_uid, "_premium"), 0);
		}
		PlayerPrefs.SetInt(parameters.sapi_uid + "_runes1", parameters.PLAYER_RUNES1);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_runes2", parameters.PLAYER_RUNES2);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_runes3", parameters.PLAYER_RUNES3);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_runes4", parameters.PLAYER_RUNES4);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_runes5", parameters.PLAYER_RUNES5);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_games", parameters.PLAYER_QUEST_GAMES);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_gems", parameters.PLAYER_QUEST_GEMS);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_chests", parameters.PLAYER_QUEST_CHESTS);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_barrels", parameters.PLAYER_QUEST_BARRELS);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_idols", parameters.PLAYER_QUEST_IDOLS);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_bonuses", parameters.PLAYER_QUEST_BONUSES);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_scores", parameters.PLAYER_QUEST_SCORES);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_maxscores", parameters.PLAYER_QUEST_MAXSCORES);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_quest_runes", parameters.PLAYER_QUEST_RUNES);
		return result;
	}

	public virtual void SaveMoney()
	{
		PlayerPrefs.SetInt(parameters.sapi_uid + "_gold", parameters.PLAYER_GOLD);
		// This path saves gold and crystals together; SaveCrystals on its own writes only
		// crystals.
		SaveCrystals();
	}

	public virtual void SaveCrystals()
	{
		PlayerPrefs.SetInt(parameters.sapi_uid + "_crystals", parameters.PLAYER_CRYSTALS);
	}

	public virtual void GetPlayerInfo(bool login)
	{
		core.gui.Print("Get player info");
		// The shop list is rebuilt from the price table on every call, before any stored values
		// are read.
		network.actions.GetArtifacts();
		// Missing keys fall back to defaults: gold and crystals to their configured defaults, and
		// everything else to 0.
		parameters.PLAYER_GOLD = PlayerPrefs.GetInt(parameters.sapi_uid + "_gold", parameters.PLAYER_GOLD_DEFAULT);
		parameters.PLAYER_CRYSTALS = PlayerPrefs.GetInt(parameters.sapi_uid + "_crystals", parameters.PLAYER_CRYSTALS_DEFAULT);
		parameters.PLAYER_PREMIUM = options.IntToBoolean(PlayerPrefs.GetInt(RuntimeServices.op_Addition(parameters.sapi_uid, "_premium"), 0));
		// The logins key exists only after a first save, so a new player stays at 0 logins. When
		// the key exists, the count is incremented and written back; for example, 3 becomes 4.
		if (PlayerPrefs.HasKey(parameters.sapi_uid + "_logins"))
		{
			parameters.PLAYER_LOGINS = PlayerPrefs.GetInt(parameters.sapi_uid + "_logins", 0);
			parameters.PLAYER_LOGINS++;
			PlayerPrefs.SetInt(parameters.sapi_uid + "_logins", parameters.PLAYER_LOGINS);
		}
		else
		{
			parameters.PLAYER_LOGINS = 0;
		}
		parameters.PLAYER_RUNES1 = PlayerPrefs.GetInt(parameters.sapi_uid + "_runes1", 0);
		parameters.PLAYER_RUNES2 = PlayerPrefs.GetInt(parameters.sapi_uid + "_runes2", 0);
		parameters.PLAYER_RUNES3 = PlayerPrefs.GetInt(parameters.sapi_uid + "_runes3", 0);
		parameters.PLAYER_RUNES4 = PlayerPrefs.GetInt(parameters.sapi_uid + "_runes4", 0);
		parameters.PLAYER_RUNES5 = PlayerPrefs.GetInt(parameters.sapi_uid + "_runes5", 0);
		parameters.PLAYER_QUEST_GAMES = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_games", 0);
		parameters.PLAYER_QUEST_GEMS = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_gems", 0);
		parameters.PLAYER_QUEST_CHESTS = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_chests", 0);
		parameters.PLAYER_QUEST_BARRELS = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_barrels", 0);
		parameters.PLAYER_QUEST_IDOLS = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_idols", 0);
		parameters.PLAYER_QUEST_BONUSES = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_bonuses", 0);
		parameters.PLAYER_QUEST_SCORES = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_scores", 0);
		parameters.PLAYER_QUEST_MAXSCORES = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_maxscores", 0);
		parameters.PLAYER_QUEST_RUNES = PlayerPrefs.GetInt(parameters.sapi_uid + "_quest_runes", 0);
		// Ownership depends on whether the key exists, not on its value, and each owned artifact's
		// bonus is applied again through ActivateArtifact.
		for (int i = 0; i < parameters.PLAYER_ARTIFACTS.Length; i++)
		{
			if (PlayerPrefs.HasKey(parameters.sapi_uid + "_artifact_" + i))
			{
				parameters.PLAYER_ARTIFACTS[i] = 1;
				ActivateArtifact(i);
			}
		}
		for (int j = 0; j < parameters.PLAYER_TOTEMS.Length; j++)
		{
			if (PlayerPrefs.HasKey(parameters.sapi_uid + "_totem_" + j))
			{
				parameters.PLAYER_TOTEMS[j] = 1;
			}
		}
		// PLAYER_LOGINS is 0 here only when the logins key was absent, so this fires for a player
		// who has never saved, and only on this component's first call.
		if (firsttime_getplayerinfo && parameters.PLAYER_LOGINS == 0)
		{
			parameters.PLAYER_FIRSTGAME = true;
			print("First game");
		}
		firsttime_getplayerinfo = false;
		OnProfileUpdate();
	}

	/// <summary>
	/// Redraws quests and totems from the current shared parameters; it runs after both loading and
	/// saving.
	/// </summary>
	public virtual void OnProfileUpdate()
	{
		core.gui.quests.Refresh();
		core.totems.Refresh();
	}

	public virtual void GetPlayerInventory()
	{
	}

	public virtual void GetArtifacts()
	{
		// The shop's Reset runs first, then one artifact is added for each price entry, built from
		// the index and the price, both as text.
		core.gui.shop.Reset();
		for (int i = 0; i < parameters.GAME_ARTIFACTS_PRICES.Length; i++)
		{
			Artifact item = new Artifact(i.ToString(), parameters.GAME_ARTIFACTS_PRICES[i].ToString(), false, string.Empty);
			core.gui.shop.artifacts.Add(item);
		}
	}

	/// <summary>
	/// Marks the artifact as owned, deducts its price, and saves gold and crystals. It then stores
	/// the ownership key so GetPlayerInfo finds it later, and applies the bonus.
	/// </summary>
	public virtual void BuyArtifact(Artifact art)
	{
		parameters.PLAYER_ARTIFACTS[art.id] = 1;
		parameters.PLAYER_GOLD -= art.priceInt;
		SaveMoney();
		PlayerPrefs.SetInt(parameters.sapi_uid + "_artifact_" + art.id, 1);
		ActivateArtifact(art.id);
	}

	/// <summary>
	/// Adds the artifact's bonus to shared game parameters, so each call stacks one more time. Ids
	/// 7 to 13 change the same parameters as ids 0 to 6 with larger steps; for example, id 0 adds 5
	/// to chest chance and id 7 adds 10. Id 17 extends the timer by 30, and any other id changes
	/// nothing.
	/// </summary>
	public virtual void ActivateArtifact(int id)
	{
		if (id == 0)
		{
			parameters.GAME_CHEST_CHANCE += 5;
		}
		else if (id == 1)
		{
			// Frozen chance is lowered, whereas the other bonuses raise their value.
			parameters.GAME_ITEM_FROZEN_CHANCE -= 3;
		}
		else if (id == 2)
		{
			parameters.GAME_ITEM_CHANCE++;
		}
		else if (id == 3)
		{
			parameters.GAME_IDOL_MAXITEMS += 3;
		}
		else if (id == 4)
		{
			parameters.GAME_RATE_CHEST++;
		}
		else if (id == 5)
		{
			parameters.GAME_RATE_GEMS += 5;
		}
		else if (id == 6)
		{
			// Only the first wall entry is raised.
			parameters.GAME_WALLS[0] = parameters.GAME_WALLS[0] + 5000;
		}
		else if (id == 7)
		{
			parameters.GAME_CHEST_CHANCE += 10;
		}
		else if (id == 8)
		{
			parameters.GAME_ITEM_FROZEN_CHANCE -= 10;
		}
		else if (id == 9)
		{
			parameters.GAME_ITEM_CHANCE += 3;
		}
		else if (id == 10)
		{
			parameters.GAME_IDOL_MAXITEMS += 10;
		}
		else if (id == 11)
		{
			parameters.GAME_RATE_CHEST += 3;
		}
		else if (id == 12)
		{
			parameters.GAME_RATE_GEMS += 10;
		}
		else if (id == 13)
		{
			parameters.GAME_WALLS[0] = parameters.GAME_WALLS[0] + 10000;
		}
		else if (id == 17)
		{
			parameters.GAME_TIMER += 30;
		}
	}

	public virtual void WidthdrawMoney(int money)
	{
	}

	public virtual void Main()
	{
	}
}

/*
 * Checks the round from the running clock to the results screen, plus the scoring, prize and
 * saving rules behind it. Each body goes through Fresh.Run, so it gets a newly loaded game with
 * its own PlayerPrefs file, and several Run calls that share one profile path stand for later
 * sessions of the same player. Most bodies start the game, drive it with Game.Do commands and read
 * the printed GUI from "show". Others read statics directly. The events and parameters tests call
 * those classes without Game.Start to check the rules on their own.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Array = UnityScript.Lang.Array;

/// <summary>Jobs 10 and 11 and the rules they rest on.</summary>
public class RoundTests
{
	[Fact]
	public void The_clock_counts_down_beats_under_15_s_shows_the_last_seconds_and_pauses()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			// The round starts at 60 s and the HUD shows 00:58 after two seconds, so 44 s in
			// leaves 16 s, still above the 15 s mark.
			Game.Do("wait 44");
			AudioSource heart = (AudioSource)core.sounds.heartSound.GetComponent(typeof(AudioSource));
			Assert.False(timer.small || heart.enabled);
			// Two more seconds leave 14 s, which turns on both the small clock and the heartbeat
			// sound.
			Assert.Contains("label \"00:14\"", Game.Do("wait 2", "show"));
			Assert.True(timer.small && heart.enabled);
			// After 9.5 more seconds 4.5 s are left, and the label shows only the whole seconds,
			// as "4".
			Assert.Contains("label \"4\"", Game.Do("wait 9.5", "show"));

			string paused = Game.Do("press texturePause", "wait 2", "show");
			float time = timer.time;
			Assert.Contains("button [texturePlay]\n", paused);
			Assert.Contains("button \"Help\" (disabled)", paused);
			Assert.Contains("label \"Pause\"", paused);
			Game.Do("wait 1");
			// While paused, the clock does not move.
			Assert.Equal(time, timer.time);
			Game.Do("press texturePlay", "wait 1");
			// After resuming, one second of play takes one second off, compared to one decimal
			// place.
			Assert.Equal(time - 1, timer.time, 1);
		});
	}

	[Fact]
	public void At_0_s_the_round_ends_with_prizes_the_record_the_results_and_a_restart()
	{
		// With nine games saved, this round is the tenth, which is the first Wanderer stage ("3
		// from 10" in the achievements).
		string profile = Fresh.NewProfile("banner=TRUE", "player_quest_games=9");
		Fresh.Run(() =>
		{
			Game.Start();
			// The click on a4 scores 900. After 59.5 s in all the round is still running, so it
			// ends only at the 60 s mark.
			Game.Do("wait 1", "click a4", "wait 58.5");
			Assert.True(game.play);
			Assert.Contains("You have reached 1 step in \"The path of Wanderer\". \\n\\nHere is your 100 coins!", Game.Do("wait 2", "show"));
			Assert.Contains("Your old record is 0, and the new is 900.", Game.Do("press Ok", "wait 0.1", "show"));
			Assert.Contains("window \"Like this game?\"", Game.Do("press Ok", "wait 0.1", "show"));
			Assert.Contains("OpenURL market://details?id=", Game.Do("press textureConfirm", "wait 0.1"));

			string results = Game.Do("show");
			foreach (string label in new[] { "window \"Results\"", "\"Score: 900\" [textureScores]", "\"Time: 01:00\" [textureTime]", "\"100\" [textureGold]", "\"3\" [textureGem]" })
				Assert.Contains(label, results);
			// The default 100 coins plus the 100 coin stage prize make 200.
			Assert.Equal(200, parameters.PLAYER_GOLD);
			Assert.False(parameters.PLAYER_FIRSTGAME);
			string[] saved = File.ReadAllLines(System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
			Assert.Contains("player_gold=200", saved);
			Assert.Contains("player_quest_games=10", saved);
			Assert.Contains("player_quest_maxscores=900", saved);

			string restarted = Game.Do("press Restart the game", "wait 2", "show");
			Assert.Contains("label \"00:58\"", restarted);
			Assert.Contains("label \"High score: 900\"", restarted);
			// A restart refills the board with 49 gems (7 by 7) and sets the round score back to
			// zero, but it keeps the record.
			Assert.Equal(49, Game.Do("objects").Split("gem_").Length - 1);
			Assert.Equal(0, scores.real_scores);
		}, profile);
	}

	[Fact]
	public void The_profile_lasts_from_one_run_to_the_next_for_its_player()
	{
		string profile = Fresh.NewProfile("banner=TRUE", "player_runes1=12");
		Fresh.Run(() =>
		{
			Game.Start();
			// Starting with 100 coins, 5 diamonds and 12 runes, this changes one diamond into 10
			// coins (110 coins, 4 diamonds).
			Game.Do("wait 1", "press textureCrystal", "wait 0.1", "press 10 coins for 1 diamond", "wait 0.1", "press Cancel", "wait 0.1");
			// Activating totem_0 costs 10 runes, which leaves 2.
			Game.Do("click totem_0", "wait 0.1", "press Activate totem", "wait 1.1", "press Close", "wait 0.1");
			// The 100 coin artifact leaves 10 coins. Sound is then turned off before a full round
			// is played.
			Game.Do("press textureInventory", "wait 0.1", "press 100 coins", "wait 0.1", "press Close", "wait 0.1");
			Game.Do("press textureSound", "wait 0.1", "click a4", "wait 60", "press Ok", "wait 0.1", "press textureCancel", "wait 0.1");
			Assert.Contains("window \"Results\"", Game.Do("show"));
		}, profile);
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			Assert.Equal(10, parameters.PLAYER_GOLD);
			Assert.Equal(4, parameters.PLAYER_CRYSTALS);
			Assert.Equal(2, parameters.PLAYER_RUNES1);
			Assert.Equal(1, parameters.PLAYER_QUEST_GAMES);
			Assert.Equal(900, parameters.PLAYER_QUEST_MAXSCORES);
			Assert.Equal(1, parameters.PLAYER_ARTIFACTS[0]);
			Assert.Equal(1, parameters.PLAYER_TOTEMS[0]);
			Assert.False(sounds.on);
			Assert.False(parameters.PLAYER_FIRSTGAME);
		}, profile);
		// Another player on the same device starts from the defaults.
		Fresh.Run(() =>
		{
			Game.Start();
			// The player id is changed before the first frame runs. The second and third runs
			// share one profile, but only the second one sees the saved values.
			parameters.sapi_uid = "guest";
			Game.Do("wait 1");
			Assert.Equal(parameters.PLAYER_GOLD_DEFAULT, parameters.PLAYER_GOLD);
			Assert.Equal(0, parameters.PLAYER_RUNES1 + parameters.PLAYER_QUEST_GAMES + parameters.PLAYER_ARTIFACTS[0] + parameters.PLAYER_TOTEMS[0]);
			Assert.True(sounds.on && parameters.PLAYER_FIRSTGAME);
		}, profile);
	}

	/// <summary>Leaves no combination on the board, with left seconds on the clock: each cell gets an id of its own.</summary>
	static void NoMoveLeft(float left = 59)
	{
		Game.Start();
		Game.Do("wait 1");
		timer.time = left;
		// Ids 10, 11, 12 and so on are all different, so no two cells match and IsOver finds no
		// combination.
		for (int i = 0; i < cells.cellsObjects.Length; i++) cells.cellsObjects[i].GetComponent<cell>().item_id = 10 + i;
		core.game.StartCoroutine(core.game.IsOver());
	}

	[Fact]
	public void With_no_move_left_the_idol_is_offered_first_and_no_ends_the_round()
	{
		Fresh.Run(() =>
		{
			NoMoveLeft();
			Assert.Contains("window \"All combinations is ended\"", Game.Do("wait 0.1", "show"));
			Game.Do("press textureCancel", "wait 0.1");
			Assert.False(game.play);
		});
		Fresh.Run(() =>
		{
			NoMoveLeft();
			Game.Do("wait 0.1", "press textureConfirm", "wait 0.1");
			Assert.True(game.play);
			// Taking the idol keeps the round going and sets the idol's energy to its minimum.
			Assert.Equal(parameters.GAME_IDOL_MINENERGY, idol.energy);
		});
		// Without the coins for the idol the round ends at once.
		Fresh.Run(() =>
		{
			NoMoveLeft();
			Game.Do("wait 0.1");
			Assert.False(game.play);
		}, Fresh.NewProfile("banner=TRUE", "player_gold=50"));
		// Under 5 s left the clock ends the round; once a clock item adds time, no move left ends it again.
		Fresh.Run(() =>
		{
			// With 4 s left no offer is shown. After IncreaseByClocks adds time, the same check
			// offers the idol again.
			NoMoveLeft(4);
			Assert.DoesNotContain("All combinations is ended", Game.Do("wait 0.1", "show"));
			core.timer.IncreaseByClocks();
			core.game.StartCoroutine(core.game.IsOver());
			Assert.Contains("window \"All combinations is ended\"", Game.Do("wait 0.1", "show"));
		});
	}

	[Fact]
	public void Each_stage_prize_is_paid_once_and_best_values_are_kept_only_when_beaten()
	{
		Fresh.Run(() =>
		{
			events events = new GameObject("events").AddComponent<events>();
			// Game.Start is not called, so gold starts at zero here, and the 305 coins earned from
			// stages 1, 5 and 6 become the whole balance.
			string[] first = events.SaveQuests(5, 1000, 0, 0, 0, 5, 20000, 900, 0).Cast<string>().ToArray();
			Assert.Equal(new[] { "quest,1,0", "quest,5,0", "quest,6,0", "goldearned,305" }, first.Where(r => r.StartsWith("quest") || r.StartsWith("gold")));
			Assert.Equal(305, parameters.PLAYER_GOLD);

			// No stage is reached again, so no quest rows appear and only 5 coins are added.
			string[] second = events.SaveQuests(5, 1000, 0, 0, 0, 3, 900, 500, 0).Cast<string>().ToArray();
			Assert.DoesNotContain(second, r => r.StartsWith("quest"));
			Assert.Equal(310, parameters.PLAYER_GOLD);
			// Gems add up over the calls (1000 + 1000). Bonuses, scores and max scores keep the
			// higher value: 5 over 3, 20000 over 900 and 900 over 500.
			Assert.Equal(2000, parameters.PLAYER_QUEST_GEMS);
			Assert.Equal(5, parameters.PLAYER_QUEST_BONUSES);
			Assert.Equal(20000, parameters.PLAYER_QUEST_SCORES);
			Assert.Equal(900, parameters.PLAYER_QUEST_MAXSCORES);
		});
	}

	[Fact]
	public void The_results_score_each_match_by_its_combo_and_report_a_beaten_record_only()
	{
		Fresh.Run(() =>
		{
			events events = new GameObject("events").AddComponent<events>();
			parameters.PLAYER_QUEST_MAXSCORES = 1000;
			events.Reset();
			events.AddGems(2, 3);
			events.AddGems(2, 2);
			events.AddGems(1, 2);
			events.AddChest();
			events.AddRune(0);
			Array result = events.GetResult();
			string[] rows = result.Cast<string>().ToArray();
			// The gem counts from the three matches add up to 7 (3 + 2 + 2). The 2100 total beats
			// the 1000 record, so the scoresupdated row carries both.
			foreach (string row in new[] { "scoresupdated,1000,2100", "scores,2100", "gems,7", "chests,1", "runes,1,0,0,0,0", "goldearned,5" })
				Assert.Contains(row, rows);
			Assert.Equal(2, parameters.PLAYER_QUEST_BONUSES);
			Assert.Equal(900, parameters.PLAYER_QUEST_SCORES);
			Assert.Equal(1, parameters.PLAYER_RUNES1);

			events.Reset();
			events.AddGems(1, 2);
			// A single small match does not beat the record, so no scoresupdated row appears.
			Assert.DoesNotContain(events.GetResult().Cast<string>(), r => r.StartsWith("scoresupdated"));
		});
	}

	[Fact]
	public void Arg_reads_one_comma_field_and_StringToArray_all_of_them()
	{
		Assert.Equal("scores", parameters.Arg("scores,900", 0));
		Assert.Equal("900", parameters.Arg("scores,900", 1));
		Assert.Equal("b", parameters.Arg("a,b,c", 1));
		// An empty inner field reads as "0", a field past the end reads as empty, and an empty
		// input gives null.
		Assert.Equal("0", parameters.Arg("a,,c", 1));
		Assert.Equal(string.Empty, parameters.Arg("a,b", 2));
		Assert.Null(parameters.Arg(string.Empty, 0));
		Assert.Equal(new object[] { 5, 0, 7 }, parameters.StringToArray("5,,7", true).Cast<object>());
		// In number mode an empty inner field becomes 0, but the trailing one is dropped.
		Assert.Equal(new object[] { 5, 0 }, parameters.StringToArray("5,,", true).Cast<object>());
		Assert.Equal(new object[] { "x", "y" }, parameters.StringToArray("x,y", false).Cast<object>());
		Assert.Empty(parameters.StringToArray(string.Empty, false).Cast<object>());
	}
}

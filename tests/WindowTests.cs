/*
 * Checks the windows opened from the HUD: achievements, the artifact and diamonds shops, totems,
 * help, sound, exit and the console. It also checks the parameter changes that artifacts and
 * totems cause. Each body runs a fresh game through Fresh.Run. A shared profile path stands for a
 * later session, so the saved purchases, totems and sound choice can be checked once the game is
 * loaded again.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 13 to 20 and the rules they rest on.</summary>
public class WindowTests
{
	[Fact]
	public void The_achievements_list_the_nine_quests_with_progress_and_stages()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			string window = Game.Do("wait 1", "press textureQuests", "wait 0.1", "show");
			Assert.Contains("window \"Achievements\"", window);
			// Each of the nine quests draws one mask texture.
			Assert.Equal(9, window.Split("[textureMask").Length - 1);
			Assert.Contains("label \"The path of Wanderer (3 from 10)\"", window);
			Assert.Contains("label \"The path of Cryptstalker (1500 from 10000)\"", window);
			// With 1500 gems from the profile, the 1000 stage shows as completed and the 10000
			// stage as not yet.
			Assert.Contains("label \"1000\" [textureQuestCompleted]", window);
			Assert.Contains("label \"10000\" [textureQuestIncompleted]", window);
			Assert.Contains("label \"Find the sercret runes\"", window);
			Assert.DoesNotContain("window", Game.Do("press Close", "wait 0.1", "show"));
		}, Fresh.NewProfile("banner=TRUE", "player_quest_games=3", "player_quest_gems=1500"));
	}

	[Fact]
	public void An_artifact_bought_with_enough_coins_is_saved_and_applied()
	{
		string profile = Fresh.NewProfile("banner=TRUE");
		Fresh.Run(() =>
		{
			Game.Start();
			string shop = Game.Do("wait 1", "press textureInventory", "wait 0.1", "show");
			Assert.Contains("window \"Artifacts Shop\"", shop);
			Assert.Contains("label \"Treasure map\"", shop);
			Assert.Contains("button \"200 coins\" [textureGold] (disabled)", shop);
			Assert.Contains("No enabled button 200 coins", Game.Do("press 200 coins"));
			// The 100 coins on hand buy the 100 coin artifact and leave 0. The 200 coin one stays
			// disabled.
			Assert.Contains("label \"Purchased\"", Game.Do("press 100 coins", "wait 0.1", "show"));
			Assert.Equal(0, parameters.PLAYER_GOLD);
			Assert.Equal(45, parameters.GAME_CHEST_CHANCE);
		}, profile);
		Fresh.Run(() =>
		{
			Game.Start();
			Assert.Contains("label \"Purchased\"", Game.Do("wait 1", "press textureInventory", "wait 0.1", "show"));
			// The purchase comes back from the profile and raises the chest chance to 45 again.
			Assert.Equal(45, parameters.GAME_CHEST_CHANCE);
		}, profile);
	}

	[Fact]
	public void Each_artifact_raises_its_own_parameter()
	{
		Fresh.Run(() =>
		{
			network_actions actions = new GameObject("network").AddComponent<network_actions>();
			// Ids 0 to 6 and 7 to 13 step the same seven parameters, 17 the timer; the others none.
			int[] steps = { 5, -3, 1, 3, 1, 5, 5000, 10, -10, 3, 10, 3, 10, 10000, 0, 0, 0, 30, 0 };
			int[] parameter = { 0, 1, 2, 3, 4, 5, 6, 0, 1, 2, 3, 4, 5, 6, 0, 0, 0, 7, 0 };
			for (int id = 0; id < steps.Length; id++)
			{
				int[] before = Values();
				actions.ActivateArtifact(id);
				int[] expected = new int[before.Length];
				expected[parameter[id]] = steps[id];
				// Values lists the parameters in the order that the indices in parameter refer to.
				Assert.Equal(expected, Values().Zip(before, (a, b) => a - b));
			}
		});
	}

	static int[] Values()
	{
		return new[] { parameters.GAME_CHEST_CHANCE, parameters.GAME_ITEM_FROZEN_CHANCE, parameters.GAME_ITEM_CHANCE, parameters.GAME_IDOL_MAXITEMS, parameters.GAME_RATE_CHEST, parameters.GAME_RATE_GEMS, parameters.GAME_WALLS[0], parameters.GAME_TIMER };
	}

	[Fact]
	public void A_totem_is_activated_with_runes_and_raises_the_idol_power_once()
	{
		string profile = Fresh.NewProfile("banner=TRUE", "player_runes1=12");
		Fresh.Run(() =>
		{
			Game.Start();
			Animation clips = Camera.main.GetComponent<Animation>();
			string big = Game.Do("wait 1", "click totem_2", "wait 0.1", "show");
			Assert.Equal("totem3", clips.playing);
			Assert.Contains("window \"Totem of Sun\"", big);
			// The 12 runes of the first kind do not make totem_2 activatable.
			Assert.Contains("button \"Activate totem\" [textureConfirm] (disabled)", big);
			Game.Do("press Close", "wait 0.1");
			// Closing plays the totem clip backwards.
			Assert.Equal(-3, clips["totem3"].speed);

			Assert.Contains("label \"12 / 10\" [textureRune0]", Game.Do("click totem_0", "wait 0.1", "show"));
			Assert.Equal("totem1", clips.playing);
			Assert.DoesNotContain("window", Game.Do("press Activate totem", "wait 0.1", "show"));
			Assert.Contains("label [textureTotem]", Game.Do("wait 1", "show"));
			Assert.Equal(2, parameters.PLAYER_RUNES1);
			Assert.Equal(31, parameters.GAME_IDOL_MAXITEMS);
			core.totems.Refresh();
			// Refresh does not add the totem's bonus a second time, and a new session keeps it at
			// 31 as well.
			Assert.Equal(31, parameters.GAME_IDOL_MAXITEMS);
		}, profile);
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			Assert.True(core.totems.lu[0].activated);
			Assert.Equal(31, parameters.GAME_IDOL_MAXITEMS);
		}, profile);
	}

	[Fact]
	public void The_diamonds_shop_refuses_unpaid_purchases_and_changes_diamonds_into_coins()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			string shop = Game.Do("wait 1", "press textureCrystal", "wait 0.1", "show");
			Assert.Contains("window \"Diamonds shop\"", shop);
			Assert.Equal(4, shop.Split(" diamonds\" [textureCrystalSmall]").Length - 1);
			// An unpaid billing answer leaves the 5 diamonds unchanged.
			Assert.Contains("30diamonds not paid", Game.Do("press 30 diamonds", "wait 0.1"));
			Assert.Equal(5, parameters.PLAYER_CRYSTALS);

			Game.Do("press 10 coins for 1 diamond", "wait 0.1");
			Assert.Equal(4, parameters.PLAYER_CRYSTALS);
			Assert.Equal(110, parameters.PLAYER_GOLD);
			// The exchange is written to the profile file at once.
			Assert.Contains("player_crystals=4", File.ReadAllLines(System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")));

			// Only a test can make the billing answer paid.
			GoogleIAB.AnswerPaidForTests(true);
			Game.Do("press 50 diamonds", "wait 0.1");
			// The paid answer adds 50 diamonds to the 4 left.
			Assert.Equal(54, parameters.PLAYER_CRYSTALS);
			Assert.Contains("player_crystals=54", File.ReadAllLines(System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")));
		});
		Fresh.Run(() =>
		{
			Game.Start();
			// With no diamonds, the exchange button is disabled.
			Assert.Contains("button \"10 coins for 1 diamond\" [textureGold] (disabled)", Game.Do("wait 1", "press textureCrystal", "wait 0.1", "show"));
		}, Fresh.NewProfile("banner=TRUE", "player_crystals=0"));
	}

	[Fact]
	public void Help_pages_through_its_four_topics_both_ways()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Assert.Contains("label \"How to play\"", Game.Do("wait 1", "press Help", "wait 0.1", "show"));
			// Previous on the first topic wraps around to the last one, and Next goes back to the
			// first.
			Assert.Contains("label \"Frozen items\"", Game.Do("press < Previous", "wait 0.1", "show"));
			Assert.Contains("label \"How to play\"", Game.Do("press Next >", "wait 0.1", "show"));
			// Two Next presses from the first topic reach the third one.
			Assert.Contains("label \"Activate totems\"", Game.Do("press Next >", "press Next >", "wait 0.1", "show"));
			Assert.DoesNotContain("window", Game.Do("press Close", "wait 0.1", "show"));
		});
	}

	[Fact]
	public void The_sound_button_turns_sound_off_and_on_and_the_choice_lasts()
	{
		string profile = Fresh.NewProfile("banner=TRUE");
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			Assert.True(sounds.music.isPlaying);
			// The button changes to the off texture, the music stops, and the choice is saved for
			// the next run.
			Assert.Contains("button [textureSoundOff]", Game.Do("press textureSound", "wait 0.1", "show"));
			Assert.False(sounds.music.isPlaying || sounds.on);
		}, profile);
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			Assert.False(sounds.on || sounds.music.isPlaying);
			// Turning sound back on is saved as well, as the third run shows.
			Assert.Contains("button [textureSound]", Game.Do("press textureSoundOff", "wait 0.1", "show"));
			Assert.True(sounds.music.isPlaying);
		}, profile);
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			Assert.True(sounds.on);
		}, profile);
	}

	[Fact]
	public void Exit_asks_and_quits_only_on_yes()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Assert.Contains("window \"Game quit\"", Game.Do("wait 1", "press textureExit", "wait 0.1", "show"));
			// Cancel neither quits nor stops the round.
			Game.Do("press textureCancel", "wait 0.1");
			Assert.False(Engine.quit);
			Assert.True(game.play);
			Assert.Contains("Quit game", Game.Do("press textureExit", "wait 0.1", "press textureConfirm", "wait 0.1"));
			Assert.True(Engine.quit);
		});
	}

	[Fact]
	public void Shift_C_toggles_the_console_and_Shift_G_does_nothing_in_the_player()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			string console = Game.Do("wait 1", "key C shift", "show");
			Assert.Contains("window \"Console\"", console);
			Assert.Contains("label \"Get player info\\n\"", console);
			Assert.Contains("label \"\"", Game.Do("press Clear Console", "wait 0.1", "show"));
			// A plain C without shift leaves the console open. Only another Shift+C closes it.
			Assert.Contains("window \"Console\"", Game.Do("key C", "show"));
			Assert.DoesNotContain("window", Game.Do("key C shift", "show"));
			// Shift+G opens no window and the round goes on.
			Assert.DoesNotContain("window", Game.Do("key G shift", "wait 1", "show"));
			Assert.True(game.play);
		});
	}
}

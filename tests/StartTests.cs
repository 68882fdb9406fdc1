/*
 * Checks what the player sees at the start of a game: the HUD, the board, the language picked from
 * LANG, and the store banner. Each body runs in a fresh game through Fresh.Run, and the banner
 * test reuses one profile across three runs.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void Start_fills_the_board_and_shows_the_hud()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			string hud = Game.Do("wait 2", "show");
			Assert.Contains("label \"100\"", hud);
			Assert.Contains("label \"00:58\"", hud);
			Assert.Contains("label \"High score: 0\"", hud);
			foreach (string button in new[] { "\"Help\"", "[textureSound]", "[texturePause]", "[textureExit]", "[textureInventory]", "[textureQuests]" })
				Assert.Contains("button " + button + "\n", hud);
			// The duel button is shown but disabled.
			Assert.Contains("button [textureDuel] (disabled)", hud);
			Assert.Equal(49, Game.Do("objects").Split("gem_").Length - 1);
		});
	}

	[Fact]
	public void A_Russian_system_gets_the_texts_in_Russian()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			string hud = Game.Do("wait 2", "show");
			Assert.Contains("button \"Помощь\"", hud);
			Assert.Contains("label \"Рекорд: 0\"", hud);
		}, lang: "ru_RU.UTF-8");
	}

	[Fact]
	public void The_banner_comes_back_until_it_is_accepted()
	{
		// The profile holds no banner=TRUE line, so the banner has not been accepted yet.
		string profile = Fresh.NewProfile();
		Fresh.Run(() =>
		{
			Game.Start();
			// The banner appears between 4.9 s and 5.1 s. Cancel closes it without opening any
			// link.
			Assert.DoesNotContain("window \"" + language.game_banner_title + "\"", Game.Do("wait 4.9", "show"));
			Assert.Contains("window \"" + language.game_banner_title + "\"", Game.Do("wait 0.2", "show"));
			Assert.DoesNotContain("OpenURL", Game.Do("press textureCancel", "wait 0.1"));
		}, profile);
		Fresh.Run(() =>
		{
			Game.Start();
			Assert.Contains("window \"" + language.game_banner_title + "\"", Game.Do("wait 6", "show"));
			// After a cancel the banner shows again in the next run. Confirm opens the store page.
			Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Game.Do("press textureConfirm", "wait 0.1"));
		}, profile);
		Fresh.Run(() =>
		{
			Game.Start();
			// Once the banner was confirmed, it no longer appears.
			Assert.DoesNotContain("window \"" + language.game_banner_title + "\"", Game.Do("wait 10", "show"));
		}, profile);
	}
}

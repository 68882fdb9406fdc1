/*
 * Plays a started, seeded game through text commands given to Game.Do: clicks on cells, waits,
 * button presses, and "objects" or "show" dumps whose text the tests search. The tests then assert
 * on static state such as scores, idol, timer and parameters. Some tests change parameters after
 * Game.Start and before the first click, so only the items that arrive later are affected. Take
 * clicks single items to make the board refill until a wanted special item appears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 4 to 9. With seed 1 the board starts with orange at a4, b4 and c4, and at g4 and g5.</summary>
public class BoardTests
{
	[Fact]
	public void A_click_on_a_gem_destroys_its_group_for_points()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			GameObject lone = Game.Cell("e4").item;
			Game.Do("click e4", "wait 1");
			// e4 has no same-coloured side neighbour, so the click removes nothing and scores
			// nothing.
			Assert.True(lone);
			Assert.Equal(0, scores.real_scores);

			GameObject[] group = { Game.Cell("a4").item, Game.Cell("b4").item, Game.Cell("c4").item };
			// The score effect appears near a4 and shows 3*3*100 = 900 for the three-gem group.
			Assert.Contains("scoresfx(Clone) Untagged (-3.0, 0.8, -0.1) \"900\"", Game.Do("click a4", "objects"));
			Game.Do("wait 1");
			Assert.Equal(3 * 3 * parameters.GAME_RATE_GEMS, scores.real_scores);
			Assert.All(group, gem => Assert.False(gem));
			// a4 and c4 already hold new items a second later, so the board refills the cleared
			// cells.
			Assert.True(Game.Cell("a4").item && Game.Cell("c4").item);
			// The energy bar is 0 wide, so the first group of a streak gives the idol no energy.
			Assert.Contains("texture [textureIdolEnergy] 0x64", Game.Do("show"));

			// The same colour again: a streak of 2, and the idol gains energy.
			Game.Do("click g4", "wait 2");
			Assert.Equal(900 + 2 * 2 * parameters.GAME_RATE_GEMS * 2, scores.real_scores);
			Assert.Equal(2 * parameters.GAME_IDOL_GEMSENERGY, idol.energy);
			Assert.Contains("texture [textureIdolEnergy] 12x64", Game.Do("show"));
		});
	}

	/// <summary>Clicks items, refilling the board with more, until one with the tag comes.</summary>
	static cell Take(string tag)
	{
		// The loop runs at most 20 rounds. In each round, a free item with the tag is returned if
		// there is one. Otherwise a non-frozen, non-stone, non-wall cell with a negative item_id
		// is clicked, and the refill that follows may bring the tag. After 20 misses it returns
		// null.
		for (int i = 0; i < 20; i++)
		{
			cell c = Game.Find(x => x.item && x.item.tag == tag && !x.frozen);
			if (c != null) return c;
			Game.Do("click " + Game.Find(x => x.item_id < 0 && x.item && !x.frozen && !x.IsStone() && !x.IsWall()).name, "wait 1");
		}
		return null;
	}

	[Fact]
	public void Each_special_item_does_its_work()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			// The raised chance only affects the items that come after the click on a4.
			parameters.GAME_ITEM_CHANCE = 100;
			Game.Do("wait 1", "click a4", "wait 1");

			Assert.Contains("\"5 coins\"", Game.Do("click " + Take("Chest").name, "wait 0.1", "objects"));

			cell box = Take("Box");
			Game.Do("click " + box.name, "wait 0.1");
			Assert.True(box.IsChest() || box.IsStone());

			cell barrel = Take("Barrel");
			// The cells inside the blast are gathered with the same distance rule as the barrel,
			// before the click, so their items can be checked afterwards.
			cell[] near = cells.cellsObjects.Select(g => g.GetComponent<cell>()).Where(c => Vector3.Distance(c.transform.position, barrel.transform.position) < parameters.GAME_BARREL_POWER).ToArray();
			GameObject[] blasted = near.Select(c => c.item).ToArray();
			GameObject far = Game.Find(c => Vector3.Distance(c.transform.position, barrel.transform.position) >= parameters.GAME_BARREL_POWER && !c.IsWall()).item;
			Game.Do("click " + barrel.name, "wait 1");
			Assert.All(blasted, item => Assert.False(item));
			Assert.True(far);

			cell potion = Take("Energy");
			int energy = idol.energy;
			Game.Do("click " + potion.name, "wait 1");
			Assert.Equal(energy + parameters.GAME_IDOL_POTIONENERGY, idol.energy);

			cell clock = Take("Clock");
			float time = timer.time;
			Game.Do("click " + clock.name, "wait 1");
			// The clock adds GAME_TIME_CLOCK, and the one-second wait then takes 1 off, compared
			// to one decimal place.
			Assert.Equal(time + parameters.GAME_TIME_CLOCK - 1, timer.time, 1);

			// Runes are counted in the results and kept for the totems.
			Game.Do("click " + Take("Rune").name);
			while (game.play) Game.Do("wait 1");
			Assert.True(parameters.PLAYER_RUNES1 > 0);
		});
	}

	[Fact]
	public void Walls_rise_with_the_score_and_ice_thaws_beside_a_group()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			// The first wall threshold is lowered to 500, so the 900 points from a4 raise a wall
			// at a1, but not at g1, a7 or d4.
			parameters.GAME_WALLS[0] = 500;
			parameters.GAME_FROZEN_SCORES = 0;
			parameters.GAME_ITEM_CHANCE = 100;
			Game.Do("wait 1", "click a4", "wait 1");
			Assert.True(Game.Cell("a1").IsWall());
			Assert.False(Game.Cell("g1").IsWall() || Game.Cell("a7").IsWall() || Game.Cell("d4").IsWall());

			// The new items at b4 and c4 came frozen; the blue group at d4 and d5 thaws c4 only.
			Assert.True(Game.Cell("b4").frozen && Game.Cell("c4").frozen);
			Game.Do("click d4", "wait 1");
			Assert.False(Game.Cell("c4").frozen);
			Assert.True(Game.Cell("b4").frozen);
		});
	}

	[Fact]
	public void Paid_tools_thaw_ice_and_break_stones_for_their_price()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			parameters.GAME_FROZEN_SCORES = 0;
			parameters.GAME_ITEM_CHANCE = 100;
			Game.Do("wait 1", "click a4", "wait 1");
			// The player starts with 100 gold. Clicking frozen b4 offers the torch, and confirming
			// thaws b4 and charges GAME_ITEMS_PRICES[1].
			Assert.Contains("window \"Use torch\"", Game.Do("click b4", "wait 0.1", "show"));
			Game.Do("press textureConfirm", "wait 0.1");
			Assert.False(Game.Cell("b4").frozen);
			Assert.Equal(100 - parameters.GAME_ITEMS_PRICES[1], parameters.PLAYER_GOLD);

			parameters.GAME_FROZEN_SCORES = 1000000;
			cell stone;
			while ((stone = Game.Find(c => c.IsStone())) == null) Game.Do("click " + Take("Box").name, "wait 1");
			GameObject item = stone.item;
			Assert.Contains("window \"Use hammer\"", Game.Do("click " + stone.name, "wait 0.1", "show"));
			Game.Do("press textureConfirm", "wait 1");
			Assert.False(item);
			// The hammer destroys the stone's item, and the cell gets a new item that is not a
			// stone.
			Assert.True(stone.item && !stone.IsStone());
			Assert.Equal(100 - parameters.GAME_ITEMS_PRICES[1] - parameters.GAME_ITEMS_PRICES[5], parameters.PLAYER_GOLD);

			parameters.PLAYER_GOLD = 5;
			// With 5 gold the torch is refused: c4 stays frozen and no gold is taken.
			Assert.Contains("window \"Not enough money\"", Game.Do("click c4", "wait 0.1", "show"));
			Game.Do("press Ok", "wait 0.1");
			Assert.True(Game.Cell("c4").frozen);
			Assert.Equal(5, parameters.PLAYER_GOLD);
			// The results count the two tools used.
			Game.Do("wait 60", "press Ok", "wait 0.1");
			Assert.Equal("2", core.gui.gameover.items);
		});
	}

	[Fact]
	public void The_idol_is_charged_for_coins_and_replaces_gems()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			// Clicking the idol with too little energy offers to charge it. Confirming fills it to
			// GAME_IDOL_MINENERGY for GAME_ITEMS_PRICES[4] gold.
			Assert.Contains("window \"Use idol\"", Game.Do("wait 1", "click idol", "wait 0.1", "show"));
			Game.Do("press textureConfirm", "wait 0.1");
			Assert.Equal(parameters.GAME_IDOL_MINENERGY, idol.energy);
			Assert.Equal(100 - parameters.GAME_ITEMS_PRICES[4], parameters.PLAYER_GOLD);

			Game.Do("click idol", "click a4", "wait 0.1");
			Assert.Equal(0, idol.energy);
			// Using the idol on a4 empties its energy, turns control off for about a second and
			// scores nothing.
			Assert.False(control.enabled);
			Assert.Equal(0, scores.real_scores);
			Game.Do("wait 1");
			Assert.True(control.enabled);
			Assert.Equal(30 + parameters.GAME_IDOL_MAXITEMS, core.idol.UseEnergy.particleEmitter.emitted);
		});
	}

	[Fact]
	public void The_hint_points_at_a_combination_5_s_after_a_move_and_at_once_in_the_first_game()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			// In the default profile the hint arrow shows 1.5 above a cell within the first
			// second.
			Assert.Contains("arrow(Clone) Untagged (-3.0, 1.5, 0.0)", Game.Do("wait 1", "objects"));
		});
		Fresh.Run(() =>
		{
			Game.Start();
			// With banner=TRUE and player_logins=0 no arrow shows at the start. After a move it is
			// still absent at 5.4 s, and it appears a second later 1.5 above the cell that
			// CombinationsExists returns.
			Assert.DoesNotContain("arrow", Game.Do("wait 1", "objects"));
			Game.Do("click a4", "wait 5.4");
			Assert.DoesNotContain("arrow", Game.Do("objects"));
			GameObject combination = core.cells.CombinationsExists();
			Assert.Contains("arrow(Clone) Untagged " + (combination.transform.position + new Vector3(0, 1.5f, 0)), Game.Do("wait 1", "objects"));
		}, Fresh.NewProfile("banner=TRUE", "player_logins=0"));
	}
}

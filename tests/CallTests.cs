/*
 * Drives the camera drag, the duel restart and cancel, and the crystal-priced rope, wand and
 * clock. The camera is checked through its position in the "objects" dump. Duel and premium
 * methods are called directly, and their results are read from cells, the timer and the player's
 * crystals.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Jobs 21 to 23: the camera drag, and the duel and premium tool calls.</summary>
public class CallTests
{
	[Fact]
	public void A_drag_turns_the_camera_round_the_board_and_the_turn_eases_off()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1.1", "drag 10 0");
			// Right after the drag the camera has only begun to turn. By 3 s it has reached (-6.1,
			// 10.0, -5.1), and it stays there.
			Assert.Contains("camera (-1.4, 10.0, -7.9)", Game.Do("objects"));
			Assert.Contains("camera (-6.1, 10.0, -5.1)", Game.Do("wait 3", "objects"));
			Assert.Contains("camera (-6.1, 10.0, -5.1)", Game.Do("wait 1", "objects"));
			// The click still finds its cell from the turned camera: d4 and d5 are blue.
			Game.Do("click d4", "wait 1");
			// The d4 and d5 pair scores 2*2*100 = 400, which shows the click hit the right cell
			// from the turned camera.
			Assert.Equal(400, scores.real_scores);
			// After Help is pressed, a drag leaves the camera where it was.
			Assert.Contains("camera (-6.1, 10.0, -5.1)", Game.Do("press Help", "drag 10 0", "wait 1", "objects"));
		});
	}

	[Fact]
	public void A_duel_restarts_the_round_and_only_its_own_id_cancels_it()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1", "click a4", "wait 10");
			GameObject[] board = cells.cellsObjects.Select(g => g.GetComponent<cell>().item).ToArray();
			core.duel.New(7, 123);
			Game.Do("wait 1");
			Assert.Equal(0, scores.real_scores);
			// The duel clears the points and puts the timer back near GAME_TIMER. Every old item
			// is destroyed, and every cell holds a new one.
			Assert.Equal(parameters.GAME_TIMER - 0.4f, timer.time, 1);
			Assert.All(board, item => Assert.False(item));
			Assert.All(cells.cellsObjects, g => Assert.True(g.GetComponent<cell>().item));

			// id is private, so it is read through reflection. Cancel with another id leaves it at
			// 7, and Cancel(7) resets it to -1.
			FieldInfo id = typeof(duel).GetField("id", BindingFlags.Instance | BindingFlags.NonPublic);
			core.duel.Cancel(8);
			Assert.Equal(7, id.GetValue(core.duel));
			core.duel.Cancel(7);
			Assert.Equal(-1, id.GetValue(core.duel));
		});
	}

	[Fact]
	public void Rope_swaps_two_items_wand_clears_a_colour_and_clock_adds_time_each_for_its_price()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			// Low prices keep all three tools within the player's 5 crystals.
			parameters.GAME_ITEMS_PRICES[0] = 1;
			parameters.GAME_ITEMS_PRICES[2] = 2;
			parameters.GAME_ITEMS_PRICES[3] = 1;
			// Every cell's preview is an item; the wand's new gems still come from the gems.
			parameters.GAME_ITEM_CHANCE = 100;
			Game.Do("wait 1");
			cell a = Game.Cell("a1"), b = Game.Cell("b1");
			GameObject itemA = a.item, itemB = b.item;
			int idA = a.item_id, idB = b.item_id;

			core.premium.UseRope(a.gameObject);
			core.premium.UseRope(a.gameObject);
			// Picking the same cell twice drops the rope target and costs nothing. Picking a then
			// b swaps their items and ids, moves the new item to a1's spot (-3, 0, -3), and costs
			// 2 crystals.
			Assert.Null(premium.ropeTarget);
			Assert.Equal(5, parameters.PLAYER_CRYSTALS);
			core.premium.UseRope(a.gameObject);
			core.premium.UseRope(b.gameObject);
			Assert.Equal(new object[] { itemB, idB, itemA, idA }, new object[] { a.item, a.item_id, b.item, b.item_id });
			Assert.Equal(new Vector3(-3, 0, -3), a.item.transform.position);
			Assert.Equal(3, parameters.PLAYER_CRYSTALS);

			int colour = Game.Cell("d4").item_id;
			GameObject[] sameColour = cells.cellsObjects.Select(g => g.GetComponent<cell>()).Where(c => c.item_id == colour).Select(c => c.item).ToArray();
			// UseWand is a coroutine, so it must be started on premium. After 0.1 s every item of
			// d4's colour is gone and each cell is refilled.
			core.premium.StartCoroutine(core.premium.UseWand(Game.Cell("d4").gameObject));
			Game.Do("wait 0.1");
			Assert.All(sameColour, item => Assert.False(item));
			Assert.All(cells.cellsObjects, g => Assert.True(g.GetComponent<cell>().item));
			Assert.Equal(2, parameters.PLAYER_CRYSTALS);

			float time = timer.time;
			// The clock adds GAME_TIME_CLOCK at once, shows a label within 0.02 s and costs 1
			// crystal.
			core.premium.UseClock();
			Assert.Equal(time + parameters.GAME_TIME_CLOCK, timer.time);
			Assert.Contains("label \"Time is increased for 10 seconds!\"", Game.Do("wait 0.02", "show"));
			Assert.Equal(1, parameters.PLAYER_CRYSTALS);
		});
	}
}

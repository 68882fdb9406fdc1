/*
 * Checks the scoring, grouping, barrel and idol rules by calling game methods directly instead of
 * clicking. Each test starts a game inside Fresh.Run, waits one second of game time, then edits
 * cells or calls a rule and reads the static fields it changed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that jobs 4 to 8 rest on, on a started game.</summary>
public class BoardRuleTests
{
	[Fact]
	public void Points_grow_with_the_square_of_the_group_and_the_streak_of_one_colour()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			core.scores.IncreaseByGems(3, 1);
			Assert.Equal(3 * 3 * 100, scores.real_scores);
			core.scores.IncreaseByGems(2, 1);
			// Colour 1 again gives a streak of 2, so 2*2*100 = 400 is doubled to 800, and the
			// total is 900 + 800 = 1700.
			Assert.Equal(900 + 2 * 2 * 100 * 2, scores.real_scores);
			// Another colour starts the streak again.
			core.scores.IncreaseByGems(2, 4);
			Assert.Equal(1700 + 2 * 2 * 100, scores.real_scores);
			Assert.Equal(1, scores.scores_bonus);
		});
	}

	[Fact]
	public void A_group_chains_through_side_neighbours_and_semigems_and_collects_frozen_ones()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			cell[] board = cells.cellsObjects.Select(g => g.GetComponent<cell>()).ToArray();
			// Each cell gets its own id from 10 up, so no two cells match until the five named
			// cells below are set to 5.
			for (int i = 0; i < board.Length; i++) board[i].item_id = 10 + i;
			foreach (string name in new[] { "a1", "a2", "b3", "c2", "d3" }) Game.Cell(name).item_id = 5;
			Game.Cell("b2").item = (GameObject)Object.Instantiate(core.cells.items[6]);
			Game.Cell("a3").frozen = true;

			core.cells.SelectNearCells(Game.Cell("a1").gameObject);
			// a1 and a2 are side by side, the semigem b2 beside a2 joins and takes the colour, and
			// through it b3 and c2; d3 touches c2 only at a corner.
			string[] selected = cells.selectedCells.Cast<GameObject>().Select(g => g.name).OrderBy(n => n).ToArray();
			Assert.Equal(new[] { "a1", "a2", "b2", "b3", "c2" }, selected);
			Assert.Equal(5, Game.Cell("b2").item_id);
			// a3 has no colour in common with the group. It is frozen and sits beside a2 and b3,
			// and it lands in the frozen list rather than in the group.
			Assert.Contains(Game.Cell("a3").gameObject, cells.selectedFrozenCells.Cast<GameObject>());
			Assert.DoesNotContain(Game.Cell("a3").gameObject, cells.selectedCells.Cast<GameObject>());
		});
	}

	[Fact]
	public void A_barrel_clears_the_cells_closer_than_its_power_and_only_thaws_frozen_ones()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			Game.Cell("c4").frozen = true;
			GameObject[] inside = new[] { "c3", "c5", "d3", "d4", "d5", "e3", "e4", "e5" }.Select(n => Game.Cell(n).item).ToArray();
			GameObject[] outside = new[] { "b4", "d2", "d6", "f4", "b2" }.Select(n => Game.Cell(n).item).ToArray();
			GameObject frozen = Game.Cell("c4").item;

			Game.Cell("d4").ActivateBarrel();
			Game.Do("wait 0.02");
			// c4 is frozen and is left out. The other eight cells round d4, diagonals included,
			// are gone, while cells two straight steps away survive, so the barrel power lies
			// between one diagonal step and two straight steps.
			Assert.All(inside, item => Assert.False(item));
			Assert.All(outside, item => Assert.True(item));
			Assert.True(frozen);
			Assert.False(Game.Cell("c4").frozen);
		});
	}

	[Fact]
	public void The_idol_energy_is_capped_at_its_charge_and_never_negative()
	{
		Fresh.Run(() =>
		{
			Game.Start();
			Game.Do("wait 1");
			core.idol.AddEnergy(90);
			Assert.False(idol.canUse);
			core.idol.AddEnergy(30);
			// 90 was below the minimum, so the idol was unusable. 90 + 30 = 120 is cut to
			// GAME_IDOL_MINENERGY, which must therefore be above 90 and at most 120.
			Assert.Equal(parameters.GAME_IDOL_MINENERGY, idol.energy);
			Assert.True(idol.canUse);
			core.idol.DecreaseEnergy(150);
			Assert.Equal(0, idol.energy);
			Assert.False(idol.canUse);
		});
	}
}

/*
 * Runs paid power-ups on grid cells and charges for them. Each Use method applies its effect, then
 * starts Used, which counts the use, reports it, subtracts the price and saves the balance. The
 * CanUse methods only check gold and open the not-enough-money dialog; only UseIdol repeats that
 * check itself. Rope swaps span two calls through the static ropeTarget.
 */
using UnityEngine;
using System.Collections;

public class premium : MonoBehaviour{

	[System.NonSerialized]
	public static int usedItems = 0;

	[System.NonSerialized]
	public static bool rope = false;

	[System.NonSerialized]
	public static GameObject ropeTarget;

	public virtual void Reset(){
		usedItems = 0;
	}

	public virtual bool CanUseHammer(){
		if (parameters.PLAYER_GOLD >= parameters.GAME_ITEMS_PRICES[5]){
			return true;
		} else {
			StartCoroutine(this.NotEnoughMoney());
			return false;
		}
	}

	/// <summary>
	/// Activates the cell, waits a frame, refills with SpawnNewItems, then charges slot 5 in gold.
	/// </summary>
	public virtual IEnumerator UseHammer(GameObject target){
		core.effects.HammerFX(target.transform.position);
		if(core.Sound()) core.sounds.HammerSound();
		target.GetComponent<cell>().MainActivate();
		yield return null;
		core.cells.SpawnNewItems();
		StartCoroutine(this.Used(target, 5, true));
	}

	public virtual bool CanUseTorch(){
		if (parameters.PLAYER_GOLD >= parameters.GAME_ITEMS_PRICES[1]){
			return true;
		} else {
			StartCoroutine(this.NotEnoughMoney());
			return false;
		}
	}

	public virtual void UseTorch(GameObject target){
		// A cell that isn't frozen returns early, so nothing is charged.
		if (!target.GetComponent<cell>().frozen) return;
		target.GetComponent<cell>().Unfroze();
		StartCoroutine(this.Used(target, 1, true));
	}

	public virtual void UseRope(GameObject target){
		// A frozen cell is ignored as either pick; a second click on the stored cell cancels
		// without charging.
		if (target.GetComponent<cell>().frozen) return;
		if (!ropeTarget){
			ropeTarget = target;
			ropeTarget.GetComponent<cell>().Select();
			return;
		}
		if(ropeTarget == target){
			ropeTarget.GetComponent<cell>().Unselect();
			ropeTarget = null;
			return;
		}
		// item1's fields are saved first because target1's are overwritten before target2 takes
		// them. Each item keeps its height and takes the x and z of its new cell.
		var target1 = ropeTarget.GetComponent("cell") as cell;
		var target2 = target.GetComponent("cell") as cell;
		var item1 = target1.item;
		var item1_transform = target1.item_transform;
		var item1_id = target1.item_id;
		target1.item = target2.item;
		var position1 = target1.item.transform.position;
		position1.x = ropeTarget.transform.position.x;
		position1.z = ropeTarget.transform.position.z;
		target1.item.transform.position = position1;
		target1.item_transform = target2.item.transform;
		target1.item_id = target2.item_id;
		core.effects.RopeFX(ropeTarget.transform.position);
		if (core.Sound()) core.sounds.RopeSound();
		target2.item = item1;
		var position2 = target2.item.transform.position;
		position2.x = target.transform.position.x;
		position2.z = target.transform.position.z;
		target2.item.transform.position = position2;
		target2.item_transform = item1_transform;
		target2.item_id = item1_id;
		core.effects.RopeFX(target.transform.position);
		target1.Unselect();
		target2.Unselect();
		ropeTarget = null;
		StartCoroutine(this.Used(target, 2, false));
	}

	public virtual IEnumerator UseWand(GameObject target){
		int item_id = target.GetComponent<cell>().item_id;
		// An empty cell (negative item_id) ends the coroutine with nothing activated or charged.
		if (item_id < 0) yield break;
		// Activates every cell sharing the target's item_id, the target included.
		for(int x=0;x<cells.cellsObjects.Length;x++){
			var cell = cells.cellsObjects[x].GetComponent<global::cell>();
			if(cell.item_id == item_id) cell.Activate(true);
		}
		if (core.Sound()) core.sounds.WandSound();
		yield return null;
		core.cells.SpawnNewGems();
		StartCoroutine(this.Used(target, 3, false));
	}

	public virtual bool CanUseIdol(){
		if (parameters.PLAYER_GOLD >= parameters.GAME_ITEMS_PRICES[4]){
			return true;
		} else {
			StartCoroutine(this.NotEnoughMoney());
			return false;
		}
	}

	public virtual void UseIdol(){
		// Unlike CanUseIdol, stays silent when gold is short; an idol that is already usable gets
		// a message and no charge.
		if (parameters.PLAYER_GOLD >= parameters.GAME_ITEMS_PRICES[4]){
			if (idol.canUse){
				core.gui.Message(language.message_allreadyidol);
			} else {
				idol.energy = parameters.GAME_IDOL_MINENERGY;
				core.idol.Refresh();
				StartCoroutine(this.Used(null, 4, true));
			}
		}
	}

	public virtual void UseClock(){
		var msg = language.message_timeadded;
		msg = msg.Replace("%t", parameters.GAME_TIME_CLOCK.ToString());
		core.gui.Message(msg);
		core.timer.IncreaseByClocks();
		StartCoroutine(this.Used(null, 0, false));
	}

	/// <summary>
	/// id picks both the event entry and the price; gold chooses PLAYER_GOLD over PLAYER_CRYSTALS,
	/// so rope, wand and clock pay in crystals. The price is subtracted without a balance check,
	/// and selection and control.lastTarget are cleared one frame later.
	/// </summary>
	public virtual IEnumerator Used(GameObject target, int id, bool gold){
		usedItems++;
		core.events.AddPremiumItem(id);
		int price = parameters.GAME_ITEMS_PRICES[id];
		if (gold){
			parameters.PLAYER_GOLD -= price;
			core.events.SpinGold(price);
		} else {
			parameters.PLAYER_CRYSTALS -= price;
			core.events.SpinCrystals(price);
		}
		network.actions.SaveMoney();
		yield return null;
		core.cells.UnselectCells();
		control.lastTarget = null;
	}

	public virtual IEnumerator NotEnoughMoney(){
		yield return StartCoroutine(core.gui.Dialog(
			language.use_nomoney,
			language.use_nomoney_title,
			false,
			core.gui.texturePremiumItem[4]));
	}

	public virtual void Main() {
	}
}

/*
 * Manages one board cell that holds at most one item: a spawned GameObject whose tag gives its
 * kind and whose item_id gives its gem type, or -1 when empty or not a gem. Spawn creates the
 * item. With gravity on, the item starts 10 units higher and Gravitation drops it into place.
 * Activate runs a kind-specific handler for boxes, barrels, chests, energy, runes and clocks, then
 * MainActivate destroys the item. Select and Unselect show the highlight and spin the gem. A
 * frozen item ignores Activate until Unfroze runs. CheckWall turns the cell into a wall once the
 * score reaches its threshold.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class cell : MonoBehaviour {
	public GameObject Wall;
	/// <summary>
	/// 0 means this cell never becomes a wall; otherwise it is a 1-based index into
	/// parameters.GAME_WALLS.
	/// </summary>
	public int WallAtScores = 0;
	public float gravity_speed = 20;
	public bool selected;
	public bool rotated;
	public GameObject item;
	public Transform item_transform;
	public int item_id = -1;
	/// <summary>
	/// Preview of the item expected here next. UpdateColor reads these two fields to pick the
	/// highlight material.
	/// </summary>
	public bool next_is_item;
	public int next_item_id = -1;
	public bool frozen;
	public GameObject frozenObject;

	/// <summary>
	/// Returns without effect on an empty, frozen or wall cell. With onlygems true the special
	/// handlers are skipped and the item is just destroyed, which is how a barrel blast clears
	/// neighbours without chaining their effects.
	/// </summary>
	public virtual void Activate(bool onlygems) {
		if (!item || frozen || IsWall()) return;
		if (!onlygems) {
			if (IsBox()) {
				// ActivateBox yields before spawning, so the MainActivate below removes the box
				// first; Spawn would otherwise refuse the still-occupied cell.
				StartCoroutine(ActivateBox());
			} else if (IsBarrel()) {
				ActivateBarrel();
			} else if (IsChest()) {
				ActivateChest();
			} else if (IsEnergy()) {
				ActivateEnergy();
			} else if (IsRune()) {
				ActivateRune();
			} else if (IsClock()) {
				ActivateClock();
			}
		}
		MainActivate();
	}

	/// <summary>
	/// item is not set to null here; later `!item` checks rely on Unity treating a destroyed object
	/// as null.
	/// </summary>
	public virtual void MainActivate() {
		if (!item) return;
		core.effects.DestroyFX(item);
		Destroy(item);
		item_id = -1;
	}

	/// <summary>
	/// Unfroze must run before MainActivate because it returns early once the item is gone, which
	/// would leave frozen set and the ice object alive.
	/// </summary>
	public virtual void Reset() {
		Unfroze();
		MainActivate();
		next_is_item = false;
		next_item_id = -1;
	}

	/// <summary>
	/// Does nothing if the cell is occupied. Walls and spawned chests or stones pass -1 as their
	/// id.
	/// </summary>
	public virtual void Spawn(GameObject new_item, int new_item_id, bool userGravity) {
		if (item) return;
		Vector3 pos = transform.position;
		// Starting 10 units up at the default gravity_speed of 20 gives about half a second of
		// fall.
		if (userGravity) pos += new Vector3(0, 10, 0);
		item = (GameObject)Instantiate(new_item, pos, Quaternion.identity);
		item_transform = item.transform;
		item_id = new_item_id;
		if (IsWall()) {
			item.transform.eulerAngles = new Vector3(270, 0, 0);
		}
		if (userGravity) StartCoroutine(Gravitation());
	}

	/// <summary>
	/// Uses the items material when the next item is special or the cell holds a box. Otherwise it
	/// tints the gems material with gemsColors[next_item_id] and keeps the material's current
	/// alpha. That branch needs next_item_id to be a valid index.
	/// </summary>
	public virtual void UpdateColor() {
		bool isbox = next_is_item;
		if (IsBox()) isbox = true;
		if (isbox) {
			renderer.material = core.cells.itemsMaterial;
		} else {
			renderer.material = core.cells.gemsMaterial;
			float alpha = renderer.material.color.a;
			renderer.material.color = core.cells.gemsColors[next_item_id];
			Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
		}
	}

	public virtual void Select() {
		renderer.enabled = true;
		selected = true;
		StartCoroutine(Rotation());
	}

	public virtual void Unselect() {
		renderer.enabled = false;
		selected = false;
	}

	/// <summary>
	/// Each frame moves down by gravity_speed*deltaTime, about 0.32 units at 20 and 60 fps, then
	/// snaps to the cell's exact height to remove the overshoot from the last step.
	/// </summary>
	public virtual IEnumerator Gravitation() {
		StartCoroutine(core.effects.TrailFX(item));
		while(item_transform.position.y > transform.position.y) {
			item_transform.Translate(0, gravity_speed*-Time.deltaTime, 0);
			yield return null;
		}
		Vector3 pos = item_transform.position;
		pos.y = transform.position.y;
		item_transform.position = pos;
	}

	/// <summary>
	/// Waits one frame, then exits for non-gem items or when a spin is already running. The rotated
	/// flag stops repeated Select calls from stacking spins. Spins at 300 degrees per second until
	/// Unselect clears selected.
	/// </summary>
	public virtual IEnumerator Rotation() {
		yield return null;
		if (item_id == -1 || rotated) yield break;
		rotated = true;
		while (selected) {
			if (item_transform) item_transform.Rotate(0, Time.deltaTime*300, 0);
			yield return null;
		}
		rotated = false;
	}

	/// <summary>
	/// Example: with WallAtScores 2, the wall appears once real_scores reaches GAME_WALLS[1]. The
	/// current item is destroyed and true is returned. The IsWall check prevents a second wall.
	/// </summary>
	public virtual bool  CheckWall() {
		if (WallAtScores != 0 && parameters.GAME_WALLS[WallAtScores-1] <= scores.real_scores && !IsWall()) {
			MainActivate();
			StartCoroutine(SpawnWall());
			return true;
		}
		return false;
	}

	public virtual IEnumerator SpawnWall() {
		if (core.Sound()) core.sounds.WallSound(transform.position);
		// Waiting a frame lets the destroyed item clear so that Spawn accepts the cell. The wall
		// is then hidden for a frame while its effect starts.
		yield return null;
		Spawn(Wall, -1, false);
		item.renderer.enabled = false;
		yield return null;
		core.effects.NewWallFX(transform.position);
		yield return null;
		item.renderer.enabled = true;
	}

	public virtual void FrozenChance(GameObject ice) {	
		// Freezes only occupied cells, and only after GAME_FROZEN_SCORES is reached and the random
		// roll succeeds.
		if (!item || scores.real_scores < parameters.GAME_FROZEN_SCORES || !core.RandomChance(parameters.GAME_ITEM_FROZEN_CHANCE, 5)) return;
		frozen = true;
		frozenObject = (GameObject)Instantiate(ice, item_transform.position + new Vector3(0, 0.5f, 0), Quaternion.identity);
		// Parenting the ice to the item makes it move with the item, for example while it falls.
		frozenObject.transform.parent = item_transform;
		Animation anim = (Animation)item.GetComponentInChildren(typeof(Animation));
		if (anim) anim.Stop();
	}

	public virtual void Unfroze() {
		if (!frozen || !item) return;
		core.effects.UnfrozeFX(transform.position);
		// The sound plays only during play, so resets outside a game stay silent.
		if (game.play && core.Sound()) core.sounds.UnfrozeSound();
		frozen = false;
		Destroy(frozenObject);
		Animation anim = (Animation)item.GetComponentInChildren(typeof(Animation));
		if (anim) anim.Play();
	}

	/// <summary>
	/// Semigems, stones and walls can be present but cannot be picked.
	/// </summary>
	public virtual bool IsSelectable() { return (item && !IsSemiGem() && !IsStone() && !IsWall()); }
	public virtual bool IsWall() { return (item && item.tag == "Wall"); }
	public virtual bool IsStone() { return (item && item.tag == "Stone"); }
	public virtual bool IsSemiGem() { return (item && item.tag == "Semigem"); }
	public virtual bool IsChest() { return (item && item.tag == "Chest"); }
	public virtual bool IsBox() { return (item && item.tag == "Box"); }
	public virtual bool IsBarrel() { return (item && item.tag == "Barrel"); }
	public virtual bool IsEnergy() { return (item && item.tag == "Energy"); }
	public virtual bool IsRune() { return (item && item.tag == "Rune"); }
	public virtual bool IsClock() { return (item && item.tag == "Clock"); }

	public virtual void ActivateChest() {
		core.effects.ChestFX(transform.position);
		if (core.Sound()) core.sounds.ChestSound();
		StartCoroutine(core.effects.ScoresFX(parameters.GAME_RATE_CHEST, 0, -1, true));
		core.events.AddChest();
	}

	public virtual IEnumerator ActivateBox() {
		if (core.Sound()) core.sounds.BoxSound();
		yield return null;
		// Chooses between a chest and a stone by random chance; either way the new item has id -1.
		if (core.RandomChance(parameters.GAME_CHEST_CHANCE, 3)) Spawn(core.cells.chest, -1, false); else Spawn(core.cells.stone, -1, false);
		yield return null;
	}

	public virtual void ActivateBarrel() {
		if (core.Sound()) core.sounds.BarrelSound();
		MainActivate();
		core.effects.BlastFX(transform.position);
		cell script;
		foreach (GameObject target in cells.cellsObjects) {
			if (target) {
				script = (cell)target.GetComponent("cell");
				// Hits every other cell whose distance is strictly below GAME_BARREL_POWER. Frozen
				// cells only lose their ice, because Activate would ignore them.
				if (target!=gameObject && !(Vector3.Distance(target.transform.position,transform.position)>=parameters.GAME_BARREL_POWER)) {
					if (script.frozen) script.Unfroze(); else script.Activate(true);
				}
			}
		}
		core.events.AddBarrel(parameters.GAME_BARREL_POWER);
	}

	public virtual void ActivateEnergy() {
		core.idol.AddEnergy(parameters.GAME_IDOL_POTIONENERGY);
		if (core.Sound()) core.sounds.EnergySound();
	}

	public virtual void ActivateRune() {
		core.effects.RuneFX(transform.position);
		if (core.Sound()) core.sounds.RuneSound();
		// Reads the rune id while the item still exists; Activate destroys it right after.
		rune script = (rune)item.GetComponent("rune");
		core.events.AddRune(script.id);
	}

	public virtual void ActivateClock() {
		// Extends the game timer through IncreaseByClocks.
		core.effects.HammerFX(transform.position);
		core.timer.IncreaseByClocks();
	}
}

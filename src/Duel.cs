/*
 * Stores the active duel id. New marks it started and restarts the game. Cancel resets only when
 * the id matches.
 */
using UnityEngine;
using System;

[Serializable]
public class duel : MonoBehaviour {
	private int id = -1;
	private bool started = false;

	public virtual void New(int duel_id, int seed) {
		started = true;
		id = duel_id;
		core.game.Restart();
	}

	public virtual void Reset() {
		started = false;
		id = -1;
	}

	public virtual void Cancel(int duel_id) {
		if (id != duel_id) return;
		Reset();
	}
}

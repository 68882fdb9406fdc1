/*
 * Shows one reused arrow object above a target. SetTarget hides the arrow, optionally waits delay
 * seconds, then spawns it only while a round is playing, the timer runs and no GUI has focus. The
 * wait flag lets a later SetTarget or Hide cancel an earlier delayed wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hint : MonoBehaviour {
	public GameObject arrow; //arrow object
	
	//private
	private GameObject tempArrow; //arrow instance
	private GameObject target;
	private float delay = 5f; //delay time
	private bool wait;
	
	//Set target
	public virtual IEnumerator SetTarget(GameObject newtarget, bool delayed){
		Hide();
		// Clearing wait for a frame lets an earlier delayed SetTarget that sees it cleared stop
		// before showing its arrow.
		wait = false;
		yield return null;
		
		wait = true;
		
		if (delayed){
			float timer = delay;
			
			while(timer > 0f) {
				timer -= Time.deltaTime;
				if (!wait) yield break;
				yield return null;
			}
		}
		
		wait = false;
		
		// The checks run after the delay, so state changes during the wait still suppress the
		// arrow.
		if (!game.play || global::timer.pause || core.gui.focus) yield break;
		
		target = newtarget;
		Spawn();
	}
	
	//new arrow spawn
	public virtual void Spawn() {
		if (!target) return;
		
		// The arrow is created on first use and again if it was destroyed.
		if (!tempArrow){ //if destroyed
			tempArrow = (GameObject)Instantiate(arrow);
		}
		tempArrow.transform.position = target.transform.position + new Vector3(0, 1.5f, 0);
		tempArrow.SetActive(true);
	}
	
	//not visible
	public virtual void Hide() {
		// With no arrow yet, Hide returns before clearing wait.
		if (!tempArrow) return;
		
		wait = false;
		tempArrow.SetActive(false);
	}
	
	//for restart
	public virtual void Reset() {
		Hide();
	}
	
	//help at start of game
	public virtual void Helper() {
		GameObject combination = core.cells.CombinationsExists();
		
		if (combination) StartCoroutine(core.hint.SetTarget(combination, false));
	}
	
	public virtual void Main() {}
	
}

/*
 * Keeps a static idol energy charge, capped at GAME_IDOL_MINENERGY; a full charge sets canUse,
 * turns on the energy particles and refreshes the panel. Use offers the premium idol when the
 * charge is short. When the charge is full, Use locks control, zeroes the energy, plays light and
 * rotation effects and respawns up to GAME_IDOL_MAXITEMS random cells. The saved charge and the
 * count are then reported to events.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class idol : MonoBehaviour {
	//public
	public GameObject Head;
	public GameObject Energy;
	public GameObject UseEnergy;
	public GameObject EnergyLight;
	
	//static
	[System.NonSerialized]
	public static int energy;
	[System.NonSerialized]
	public static bool canUse;
	[System.NonSerialized]
	public static float rotateSpeed = 50f;
	
	//first launch
	public virtual void Start() {
		Reset();
		
		UseEnergy.particleEmitter.emit = false;
		EnergyLight.light.enabled = false;
	}
	
	//refresh status
	public virtual void Refresh() {
		if (energy >= parameters.GAME_IDOL_MINENERGY){
			// The enable sound plays only on the change from unusable to usable.
			if (!canUse) if (core.Sound()) core.sounds.IdolEnableSound(); //sound once
			canUse = true;
		} else canUse = false;
		
		if (canUse) Energy.particleEmitter.emit = true; else Energy.particleEmitter.emit = false;
		if (core.gui) StartCoroutine(core.gui.panel.RefreshIdolEnergy());
	}
	
	//data manipulation
	public virtual void AddEnergy(int count) {
		// Energy only grows below the cap and is clamped to it: with cap 10 and energy 8, adding 5
		// gives 10.
		if (energy < parameters.GAME_IDOL_MINENERGY) {
			energy += count;
			if (energy > parameters.GAME_IDOL_MINENERGY) energy = parameters.GAME_IDOL_MINENERGY;
		}
		Refresh();
	}
	public virtual void DecreaseEnergy(int count) {
		// Clamped at zero: with energy 3, decreasing by 5 gives 0.
		if (energy > 0) {
			energy -= count;
			if (energy < 0) energy = 0;
		}
		Refresh();
	}
	public virtual void Reset() {
		energy = 0;
		Refresh();
	}
	
	//USE!
	public virtual IEnumerator Use() {
		// The charge is captured before Reset zeroes it, so events receive the pre-use value.
		int currentenergy = energy;
		
		if (core.Sound()) core.sounds.IdolSound();
		
		if (!canUse){
			if (core.premium.CanUseIdol()){	
				yield return StartCoroutine(core.gui.Dialog(language.use_idol, language.use_idol_title, true, core.gui.texturePremiumItem[4]));
				if (core.gui.dialogs.answer) core.premium.UseIdol();
			}
			yield break;
		}
		// Input stays off until every cell has respawned.
		control.enabled = false;
		Reset();
		UseFX();
		StartCoroutine(EnableFXLight());
		yield return StartCoroutine(SpawnNewItems(scores.scores_bonus_id, currentenergy)); //spawn
		StartCoroutine(DisableFXLight());
		control.enabled = true;
	}
	
	//FX
	public virtual void UseFX() {
		UseEnergy.particleEmitter.Emit(30);
		StartCoroutine(Rotate());
	}
	public virtual IEnumerator Rotate() {
		// angle grows by the same step as the head turns, so it turns about 90 degrees in about
		// 1.8 seconds at 50 per second.
		for(float angle=0; angle<=90; angle+=Time.deltaTime*rotateSpeed){
			Head.transform.Rotate(0, Time.deltaTime*rotateSpeed, 0);
			yield return null;
		}
	}
	public virtual IEnumerator EnableFXLight() {
		EnergyLight.light.intensity = 0;
		EnergyLight.light.enabled = true;
		
		// The light rises from 0 to 5 at 5 per second, about one second.
		for(float intensity=0; intensity<=5; intensity+=Time.deltaTime*5){
			EnergyLight.light.intensity = intensity;
			yield return null;
		}
	}
	public virtual IEnumerator DisableFXLight() {
		float intensity = EnergyLight.light.intensity;
		
		// The light fades from its current intensity at 15 per second and is switched off once the
		// intensity goes below zero.
		while(intensity>=0){
			EnergyLight.light.intensity = intensity;
			yield return null;
			intensity -= Time.deltaTime*15;
		}
		EnergyLight.light.enabled = false;
	}
	
	//spawn items
	public virtual IEnumerator SpawnNewItems(int lastUsedItemId, int currentenergy) {
		int reseted;
		
		// Passes over all cells repeat until enough are respawned; each cell is picked when
		// core.RandomChance(50, 0) returns true.
		for (reseted=0; reseted<parameters.GAME_IDOL_MAXITEMS; ){
			foreach(GameObject x in cells.cellsObjects){
				// Stops mid-pass once the limit is reached, so reseted never exceeds
				// GAME_IDOL_MAXITEMS.
				if (reseted+1 > parameters.GAME_IDOL_MAXITEMS) break;
				cell cellComponent = (cell)x.GetComponent("cell");
			
				if (core.RandomChance(50, 0)){
					reseted++;

					cellComponent.Activate(true);
					
					// One frame passes between activating the cell and spawning its gem.
					yield return null;
				
					UseEnergy.particleEmitter.Emit(1);
					core.cells.SpawnGemAtCell(x);
					core.cells.SetNextItemID(x);
				}
			}
		}
		
		core.events.AddIdol(reseted, currentenergy);
	}
	
	public virtual void Main() {}
}

/*
 * A totem is activated by spending runes: Activate marks it in PLAYER_TOTEMS, deducts
 * GAME_TOTEMS_RANGES[id] runes, saves both to PlayerPrefs keyed by sapi_uid, then Refresh applies
 * its idol bonus and material.
 */
using UnityEngine;

public class totem : MonoBehaviour{

	public int id;

	public ParticleEmitter energy;
	public string progressText;
	public int progress;

	public bool activated = false;

	private Material defaultMaterial;

	public virtual void Awake(){
		// Kept so Refresh can restore the normal look after the ghost material.
		this.defaultMaterial = this.renderer.material;
	}

	public virtual void Activate(){
		if(core.Sound()) core.sounds.IdolSound();
		this.energy.enabled = true;
		this.energy.Emit(30);
		parameters.PLAYER_TOTEMS[id] = 1;
		parameters.PLAYER_RUNES1 -= parameters.GAME_TOTEMS_RANGES[id];
		PlayerPrefs.SetInt(parameters.sapi_uid + "_runes1", parameters.PLAYER_RUNES1);
		PlayerPrefs.SetInt(parameters.sapi_uid + "_totem_" + id, parameters.PLAYER_TOTEMS[id]);
		this.Refresh();
	}

	public virtual void Refresh(){
		if(parameters.PLAYER_TOTEMS[id] > 0){
			// activated makes the bonus apply once per instance; inactive totems show the ghost
			// material.
			if (!this.activated){
				parameters.GAME_IDOL_MAXITEMS += parameters.GAME_TOTEMS_BONUSES[id];
				this.activated = true;
				this.renderer.material = this.defaultMaterial;
			}
		} else {
			this.renderer.material = core.totems.ghost;
		}
	}

	public virtual void OnClick(){
		core.gui.totem.Show(this);
	}

	public virtual void Main() {
	}
}

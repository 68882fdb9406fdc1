/*
 * Start always sets id to 0 and shows runeMaterial[0] on the mesh.
 */
using UnityEngine;

public class rune : MonoBehaviour{

	public GameObject mesh;

	public Material[] runeMaterial;

	public int id = -1;

	public virtual void Start(){
		this.id = 0;
		mesh.renderer.material = this.runeMaterial[this.id];
	}

	public virtual void Main() {
	}
}

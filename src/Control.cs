/*
 * Reads input each frame through statics shared by all instances. Shift+C toggles the console, and
 * Shift+G forces game over, but only in the editor. While input is enabled, no GUI has focus and
 * no GUI control is active, it raycasts from the mouse up to 150 units. On a left click it sends
 * the hit object to its idol, totem or cell handler. Otherwise lastTarget is cleared.
 */
using UnityEngine;
using System;

[Serializable]
public class control : MonoBehaviour {
	/// <summary>
	/// Static, so Enable or Disable on any instance affects all of them.
	/// </summary>
	public static bool enabled;
	public static GameObject lastTarget;
	public static Vector3 lastClickPoint;
	private int minMouseY = 50;
	public static GameObject lastCellOnPremium;

	public virtual void Enable() { enabled = true; }
	public virtual void Disable() { enabled = false; }

	public virtual void Update () {
		if (Input.GetKey(KeyCode.LeftShift)) {
			if (Input.GetKeyDown(KeyCode.C)) core.gui.console.display = !core.gui.console.display;
			if (Application.isEditor && Input.GetKeyDown(KeyCode.G)) StartCoroutine(core.game.GameOver());
		}

		if (!enabled || core.gui.focus || GUIUtility.hotControl != 0) lastTarget = null; else {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			// When nothing is hit, lastTarget keeps its previous value.
			if (!Physics.Raycast(ray, out hit, 150)) return;
			GameObject target = hit.collider.gameObject;
			if (!target) return;
			if (Input.GetMouseButtonDown(0)) {
				if (target) {
					lastClickPoint = hit.point;
					if (target.tag == "Idol") {
						idol idol = (idol)target.GetComponent("idol");
						StartCoroutine(idol.Use());
					} else if (target.tag == "Totem") {
						totem totem = (totem)target.GetComponent("totem");
						totem.OnClick();
					} else if (target.GetComponent("cell")) {
						// CheckCells is started before ActivateSelectedCells, in the same frame.
						StartCoroutine(core.cells.CheckCells(target));
						StartCoroutine(core.cells.ActivateSelectedCells());
					}
				}
				// Updated only on a click, so it records the last clicked object, not the one
				// hovered.
				lastTarget = target;
			}
		}
	}

	public virtual void UnselectLastCell() {
		// Skips the cell that is the current rope target and objects without a cell component.
		if (lastCellOnPremium && lastCellOnPremium!=premium.ropeTarget && lastCellOnPremium.GetComponent<cell>()) lastCellOnPremium.GetComponent<cell>().Unselect();
	}
}

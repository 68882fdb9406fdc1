/*
 * Orbits this camera around the world origin on one-finger horizontal swipes and keeps it aimed at
 * a point just below the origin. Load must finish its one-second wait before touch input is read.
 * Each swipe step sets a turn speed that then fades away over the following fixed steps. Nothing
 * moves while core.gui.focus is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class camera : MonoBehaviour 
{
	/// <summary>
	/// Stays false until Load has waited one second, so swipes made during the opening animation
	/// are ignored.
	/// </summary>
	bool enableControl = false;
	int mode = 0;
	Vector3 normalModePos;
	Vector3 normalModeRot;
	Vector3 staticModePos = new Vector3(0, 14, -4.5f);
	float rotY;
	float rotYSpeed = 1;
	float rotYSmoothSpeed = 10;
	float zoom;
	float minZoom = -10;
	float maxZoom = 5;
	float zoomSpeed = 5;
	Vector3 targetPoint = new Vector3(0, -1, 0);
	GrayscaleEffect grayscale;
	int withoutItemCullingMask = -257;
	int defaultCullingMask = -1;
	float touchX;
	float touchY;
	Touch touch;
	float lastDist;
	float curDist;
	
	public camera_animations animations;
	
	void Awake ()
	{
		animations = GetComponent<camera_animations>();
		grayscale = this.GetComponent<GrayscaleEffect>();
	}
	
    public virtual IEnumerator Load () 
	{
		// Plays the "start" clip at 1.5 times speed while control is still disabled.
		animations.Play("start", 1.5f);
		yield return new WaitForSeconds(1);
		enableControl = true;
	}	
	
	void FixedUpdate () 
	{
		// Returning here also skips the fade below, so any leftover turn speed stays as it is
		// until the GUI lets go of focus.
		if (core.gui.focus) return;
    	
		// Rotation
		rotY = Mathf.Lerp (rotY, 0, rotYSmoothSpeed * Time.deltaTime);
    	// The two nested ifs mean only a single finger that moved this frame counts; two or more
    	// fingers do nothing.
    	if (enableControl && Input.touchCount == 1)
    	if (Input.GetTouch(0).phase == TouchPhase.Moved) 
    	{
			touch = Input.GetTouch(0);
            touchX += touch.deltaPosition.x * 0.02f;
            touchY -= touch.deltaPosition.y * rotYSpeed * 0.02f;
            // Replaces the speed rather than adding to it. A 10-pixel horizontal drag gives 10
            // degrees for this step, and later steps fade it.
            rotY = touch.deltaPosition.x * rotYSpeed;
    	}

		// point of view
		transform.RotateAround(Vector3.zero, Vector3.up, rotY);
		transform.LookAt(targetPoint);
	}
}

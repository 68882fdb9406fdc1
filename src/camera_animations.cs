/*
 * Plays named clips on this object's Animation component and can run the last one backwards from
 * its end.
 */
using UnityEngine;

[System.Serializable]
public class camera_animations : MonoBehaviour 
{
	string lastAnim = string.Empty;
	
	public virtual void Play (string anim, float speed) 
	{		
		lastAnim = anim;
		animation[anim].speed = speed;
		animation.Play(anim);
	}
	
	public virtual void PlayBack () 
	{		
		// Starting at the clip's length with speed -3 runs it from its last frame back to its
		// first at triple speed. lastAnim is empty until Play has been called.
		animation[lastAnim].time = animation[lastAnim].length;
		animation[lastAnim].speed = -3;
		animation.Play(lastAnim);
	}
}

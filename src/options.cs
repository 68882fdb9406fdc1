/*
 * Keeps player settings in static fields and passes the sound state on to the sounds component.
 * Load reads the saved sound flag for the current player id and then calls Apply. Apply turns all
 * sound off only when both the effect volume and the music volume are zero, and back on when
 * either of them is not. It also sets the music volume. Save only calls Apply, and SaveSound
 * writes the on/off flag under a key prefixed with the player id.
 */
using UnityEngine;

[System.Serializable]
public class options : MonoBehaviour 
{
	public Light TerrainLight;
	
	[System.NonSerialized]
	public static int graphicsQuality = 2;
	[System.NonSerialized]
	public static int defaultGraphicsQuality = 2;
	[System.NonSerialized]
	public static int minGraphicsQuality = 1;
	[System.NonSerialized]
	public static int maxGraphicsQuality = 4;
	
	[System.NonSerialized]
	public static bool sound; int defaultSound = 1;
	[System.NonSerialized]
	public static float soundVolume = 1;
	[System.NonSerialized]
	public static float defaultSoundVolume = 1;
	[System.NonSerialized]
	public static float musicVolume = 0.5f;
	[System.NonSerialized]
	public static float defaultMusicVolume = 0.5f;
	[System.NonSerialized]
	public static float mouseSensivity = 3;
	[System.NonSerialized]
	public static float defaultMouseSensivity = 3;
	[System.NonSerialized]
	public static float minMouseSensivity = 1;
	[System.NonSerialized]
	public static float maxMouseSensivity = 5;
	[System.NonSerialized]
	public static float terrainTreeDistance;
	[System.NonSerialized]
	public static bool hint = true; 
	[System.NonSerialized]
	public static int defaultHint = 1;
	
	public virtual void Load()
	{
		// With the default id "player" the key is "player_sound".
		sound = IntToBoolean(PlayerPrefs.GetInt(parameters.sapi_uid + "_sound", defaultSound));
		Apply();
	}
	
	public virtual void  Apply()
	{
		// Does nothing until core has found the sounds component.
		if (core.sounds) 
		{
			if (soundVolume == 0 && musicVolume == 0)
			{
				// The static sounds.disable flag makes Off and On run only when the state changes,
				// and not on every Apply.
				if (!sounds.disable) 
				{
					sounds.disable = true;
					core.sounds.Off();
				}
			}
			else
			{
				if (sounds.disable) 
				{
					sounds.disable = false;
					core.sounds.On();
				}
			}
			sounds.music.volume = musicVolume;
		}
	}
	
	public virtual void Save()
	{
		Apply();
	}
	
	public virtual void SaveSound()
	{
		// With zero sound volume this returns before saving, so the stored flag keeps its old
		// value.
		if (!core.Sound()) return;
		
		sound = sounds.on;
		PlayerPrefs.SetInt(parameters.sapi_uid + "_sound", BooleanToInt(sound));
	}
	
	public virtual void SaveHint()
	{
	}
	
	public virtual void Fullscreen()
	{
	}
	
	public virtual void WindowMode()
	{
	}
	
	public static bool IntToBoolean (int digit)
	{
		// Any value below 1, negative numbers included, reads as false.
		if (digit < 1) return false; else return true;
	}
	
	public virtual int BooleanToInt (bool b)
	{
		if (b == false) return 0; else return 1;
	}
}

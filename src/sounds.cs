/*
 * Plays the game's sound effects and controls the background music. Each effect is a prefab copied
 * to a position, usually the last click point, given the volume from options, and destroyed once
 * its clip length has passed. The static on flag gates this: Load copies it from options, and On
 * and Off switch it together with the music. Effects started while the flag is false play nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class sounds : MonoBehaviour
{
	[NonSerialized]
	public static bool on = true;

	[NonSerialized]
	public static bool disable;

	public GameObject gemSound;

	public GameObject barrelSound;

	public GameObject boxSound;

	public GameObject chestSound;

	public GameObject energySound;

	public GameObject runeSound;

	public GameObject clockSound;

	public GameObject idolSound;

	public GameObject idolEnableSound;

	public GameObject windowSound;

	public GameObject unfrozeSound;

	public GameObject premiumItemSound;

	public GameObject hammerSound;

	public GameObject ropeSound;

	public GameObject wandSound;

	public GameObject wallSound;

	public GameObject questSound;

	public GameObject restartSound;

	public GameObject heartSound;

	public GameObject gameoverSound;

	[NonSerialized]
	public static AudioSource music;

	private object listener;

	public virtual void Awake()
	{
		// The music is the AudioSource on this same object, and Load, On and Off all act on it.
		music = GetComponent(typeof(AudioSource)) as AudioSource;
	}

	public virtual void Load()
	{
		// With sound off, the music source is left as it is rather than disabled.
		on = options.sound;
		if (on)
		{
			music.enabled = true;
		}
	}

	public virtual void On()
	{
		// A start with sound off leaves the music source disabled, and a disabled source does not
		// play.
		music.enabled = true;
		music.Play();
		on = true;
	}

	public virtual void Off()
	{
		// Clearing the flag skips new effects, but effects already playing run to their end.
		music.Pause();
		on = false;
	}

	public virtual System.Collections.IEnumerator GemSound(int bonus)
	{
		if (!on) yield break;
		AudioSource sound = (Instantiate(gemSound, control.lastClickPoint, Quaternion.identity) as GameObject).GetComponent(typeof(AudioSource)) as AudioSource;
		sound.volume = options.soundVolume;
		// Pitch rises by 0.03 per bonus point above the prefab's own pitch; for example, bonus 5
		// adds 0.15.
		sound.pitch = (sound.pitch + (0.03f * bonus));
		yield return new WaitForSeconds(sound.clip.length);
		Destroy(sound.gameObject);
	}

	public virtual void BarrelSound()
	{
		StartCoroutine(Play(barrelSound, control.lastClickPoint));
	}

	public virtual void BoxSound()
	{
		StartCoroutine(Play(boxSound, control.lastClickPoint));
	}

	public virtual void ChestSound()
	{
		StartCoroutine(Play(chestSound, control.lastClickPoint));
	}

	public virtual void EnergySound()
	{
		StartCoroutine(Play(energySound, control.lastClickPoint));
	}

	public virtual void RuneSound()
	{
		StartCoroutine(Play(runeSound, control.lastClickPoint));
	}

	public virtual void ClockSound()
	{
		StartCoroutine(Play(clockSound, control.lastClickPoint));
	}

	public virtual void IdolSound()
	{
		StartCoroutine(Play(idolSound, control.lastClickPoint));
	}

	public virtual void IdolEnableSound()
	{
		// Plays at the idol's position rather than the click point.
		StartCoroutine(Play(idolEnableSound, core.idol.gameObject.transform.position));
	}

	public virtual void WindowSound()
	{
		StartCoroutine(Play(windowSound, control.lastClickPoint));
	}

	public virtual void UnfrozeSound()
	{
		StartCoroutine(Play(unfrozeSound, control.lastClickPoint));
	}

	public virtual void PremiumItemSound()
	{
		StartCoroutine(Play(premiumItemSound, control.lastClickPoint));
	}

	public virtual void HammerSound()
	{
		StartCoroutine(Play(hammerSound, control.lastClickPoint));
	}

	public virtual void RopeSound()
	{
		StartCoroutine(Play(ropeSound, control.lastClickPoint));
	}

	public virtual void WandSound()
	{
		StartCoroutine(Play(wandSound, control.lastClickPoint));
	}

	public virtual void WallSound(Vector3 pos)
	{
		StartCoroutine(Play(wallSound, pos));
	}

	public virtual void QuestSound()
	{
		StartCoroutine(Play(questSound, control.lastClickPoint));
	}

	public virtual void RestartSound()
	{
		StartCoroutine(Play(restartSound, control.lastClickPoint));
	}

	public virtual void GameoverSound()
	{
		StartCoroutine(Play(gameoverSound, control.lastClickPoint));
	}

	public virtual void HeartSound(bool play)
	{
		// Toggles the AudioSource on the heart object itself rather than on a copy. It stays
		// enabled until called with play false or while sound is off.
		AudioSource sound = heartSound.GetComponent(typeof(AudioSource)) as AudioSource;
		if (play && on)
		{
			sound.enabled = true;
		}
		else
		{
			sound.enabled = false;
		}
	}

	public virtual System.Collections.IEnumerator Play(GameObject source, Vector3 pos)
	{
		// A missing prefab or sound being off ends the coroutine before anything is created.
		if (!source || !on) yield break;
		AudioSource sound = (Instantiate(source, pos, Quaternion.identity) as GameObject).GetComponent(typeof(AudioSource)) as AudioSource;
		sound.volume = options.soundVolume;
		// The copy is destroyed after one clip length, measured in scaled time by WaitForSeconds.
		yield return new WaitForSeconds(sound.clip.length);
		Destroy(sound.gameObject);
	}

	public virtual void Main()
	{
	}
}

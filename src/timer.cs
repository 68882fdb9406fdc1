/*
 * Counts the game clock down each frame while the game plays and nothing pauses it, keeping a
 * formatted mm:ss copy and low-time flags for the GUI and heartbeat sound. Reset starts a game
 * with GAME_TIMER seconds; reaching zero starts GameOver.
 */
using UnityEngine;

public class timer : MonoBehaviour{

	[System.NonSerialized]
	public static bool pause = true;

	[System.NonSerialized]
	public static float duration = 0;

	[System.NonSerialized]
	public static float time = 0;

	[System.NonSerialized]
	public static string displayedTime;

	[System.NonSerialized]
	public static bool small = false;

	[System.NonSerialized]
	public static float smallTime = 15;

	[System.NonSerialized]
	public static float tooSmallTime = 5;

	public virtual void Update(){
		if (core.gui.focus || pause || !game.play) return;
		time -= Time.deltaTime;
		duration += Time.deltaTime;
		displayedTime = TimeFormated(time);
		if (time <= smallTime) small = true; else small = false;
		// Below tooSmallTime the whole seconds left are shown as a message every frame.
		if (time <= tooSmallTime) core.gui.Message(((int)time).ToString());
		// Setting pause stops Update at its first line, so GameOver starts once.
		if (time <= 0){
			time = 0;
			displayedTime = "";
			StartCoroutine(core.game.GameOver());
			pause = true;
			small = false;
		}
		if (core.Sound()) core.sounds.HeartSound(small);
	}

	public virtual void Reset(){
		pause = false;
		duration = 0;
		time = parameters.GAME_TIMER;
	}

	public virtual void Increase(float seconds){
		time += seconds;
	}

	public virtual void IncreaseByClocks(){
		if (core.Sound()) core.sounds.ClockSound();
		core.timer.Increase(parameters.GAME_TIME_CLOCK);
		core.events.AddClock();
	}

	public virtual void Pause(){
		pause = !pause;
	}

	/// <summary>
	/// Example: 75.4 gives 1 minute and floor(15.4) = 15 seconds, padded to 01:15.
	/// </summary>
	public static string TimeFormated(float timeout){
		int min = (int)Mathf.Floor(timeout / 60);
		string strMin = min.ToString();
		string sec = Mathf.Floor(timeout - (min * 60)).ToString();
		if (strMin.Length == 1) strMin = "0" + strMin;
		if (sec.Length == 1) sec = "0" + sec;
		return strMin + ":" + sec;
	}

	public virtual void Main() {
	}
}

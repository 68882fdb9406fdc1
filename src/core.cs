/*
 * Finds the game's subsystems at startup, holds them in static fields so any script can reach them
 * through core, and then starts loading and the first game. Start runs as a coroutine: it fills
 * the static fields, picks a language, waits one frame, loads cells, network, options and gui, and
 * then calls GameStart. GameStart starts the camera, sounds, a new game and a delayed banner
 * prompt. Because the other classes read these static fields directly, anything that runs before
 * Start has filled them finds them null. The file also holds small shared helpers for random rolls
 * and a sound check.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class core : MonoBehaviour 
{
	[System.NonSerialized]
	public static cells cells = null;
	[System.NonSerialized]
	public static gui gui = null;
	[System.NonSerialized]
	public static effects effects = null;
	[System.NonSerialized]
	public static sounds sounds = null;
	[System.NonSerialized]
	public static totems totems = null;
	[System.NonSerialized]
	public static game game = null;
	[System.NonSerialized]
	public static control control = null;
	[System.NonSerialized]
	public static scores scores = null;
	[System.NonSerialized]
	public static options options = null;
	[System.NonSerialized]
	public static language language = null;
	[System.NonSerialized]
	public static network network = null;
	[System.NonSerialized]
	public static events events = null;
	[System.NonSerialized]
	public static premium premium = null;
	[System.NonSerialized]
	public static timer timer = null;
	[System.NonSerialized]
	public static hint hint = null;
	[System.NonSerialized]
	public static duel duel = null;
	[System.NonSerialized]
	public static idol idol = null;
	[System.NonSerialized]
	public static camera cam = null;
	
	IEnumerator Start () 
	{
		parameters.PLAYER_LOGINS = -1;
		
		// Init scripts
		cells = transform.Find("core_cells").GetComponent<cells>();
		effects = transform.Find("core_effects").GetComponent<effects>();
		gui = transform.Find("core_gui").GetComponent<gui>();
		sounds	= transform.Find("core_sounds").GetComponent<sounds>();
		totems = transform.Find("core_totems").GetComponent<totems>();
		options	= GetComponent<options>();
		control = GetComponent<control>();
		scores = GetComponent<scores>();
		game = GetComponent<game>();
		network = GetComponent<network>();
		// Language is added here rather than looked up, so this object always ends up with a fresh
		// language component.
		language = gameObject.AddComponent<language>();		

		// Choose language		
		if (Application.systemLanguage == SystemLanguage.Russian)
			parameters.GAME_LANGUAGE = "ru"; 		
		// For any language other than "en", a second component named "language_" plus the code is
		// added by name. A Russian system language gives "language_ru".
		if (parameters.GAME_LANGUAGE != "en")
			gameObject.AddComponent("language_" + parameters.GAME_LANGUAGE);
		
		// Continue init scripts
		events = GetComponent<events>();
		premium = GetComponent<premium>();
		timer = GetComponent<timer>();
		hint = GetComponent<hint>();
		duel = GetComponent<duel>();
		idol = GameObject.Find("idol").GetComponent<idol>();
		cam = GameObject.Find("camera").GetComponent<camera>();
		
		yield return null;
				
		// Load data
		StartCoroutine(cells.Load());
		network.Load();
		options.Load();
		gui.Load();
		
		// Start
		GameStart();
		
		if (parameters.PLAYER_FIRSTGAME) yield return null;
	}
	
	public virtual void GameStart()
	{
		gui.Enable();
		gui.StatusHide();
		
		// Start main parts
		StartCoroutine(cam.Load());
		sounds.Load();
		StartCoroutine(game.New(false, false));
		
		// Banner
		StartCoroutine(Banner());
	}
	
	public virtual IEnumerator Banner()
	{
		// The prompt appears five seconds after GameStart, and only if the "banner" key has never
		// been saved.
		yield return new WaitForSeconds(5);
		if (!PlayerPrefs.HasKey("banner")) 
		{
			yield return StartCoroutine(gui.Dialog(language.game_banner, language.game_banner_title, true, gui.textureBanner));
			// The key is saved only on a yes answer, so a declined prompt shows again the next
			// time GameStart runs.
			if (gui.dialogs.answer) 
			{
				PlayerPrefs.SetString("banner", "TRUE");
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.Evdarel.Airworld");
			}
		}
	}
	
	/// <summary>
	/// Random.Range with two ints excludes the maximum, so the roll is 0 to 99 and a chance of N
	/// wins on N of the 100 rolls.
	/// </summary>
	public static bool RandomChance (int chance, int parametertype)
	{
		int randomChance = Random.Range(0,100);
		if (randomChance < chance) 
		{
			// A nonzero type also reports the winning roll to events. With chance 40, a roll of 39
			// wins and is reported, while a roll of 40 loses and is not.
			if (parametertype != 0) events.AddRandomChance(randomChance, parametertype); 
			return true;
		}
		return false;
	}
	
	public static int RandomRange (int max)
	{
		// The result runs from 0 to max - 1.
		return Random.Range(0, max);
	}
	
	public static object MD5 (object strToEncrypt)
	{
		return null;
	}
	
	public static bool Sound()
	{
		// Returns false only when the sound volume is exactly zero.
		if (options.soundVolume == 0)
			return false;
		else
			return true;			
	}
}

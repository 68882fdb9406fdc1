/*
 * Holds game-wide settings, player counters and balance tables as static fields, along with
 * helpers that read comma-separated text. The stage tables each have five entries, one per stage
 * threshold. PLAYER_ARTIFACTS has 19 slots, the same as GAME_ARTIFACTS_PRICES, and PLAYER_TOTEMS
 * has 6, the same as GAME_TOTEMS_RANGES and GAME_TOTEMS_BONUSES. Arg picks one field out of a
 * comma-separated string. StringToArray calls Arg with rising indexes until it gets an empty
 * result.
 */
using UnityEngine;

[System.Serializable]
public class parameters : MonoBehaviour 
{
	[System.NonSerialized]
	public static bool GAME_TESTMODE = false;
	[System.NonSerialized]
	public static string GAME_DISPLAYED_VERSION = "1";
	[System.NonSerialized]
	public static string GAME_LANGUAGE = "en";

	[System.NonSerialized]
	public static string sapi_type = "android";
	[System.NonSerialized]
	public static string sapi_uid = "player";
	[System.NonSerialized]
	public static string sapi_auth_key;
	[System.NonSerialized]
	public static UnityScript.Lang.Array sapi_prices = new int[]{1,2,3,4,5};
	[System.NonSerialized]
	public static UnityScript.Lang.Array sapi_golds = new int[]{1000,5000,10000,25000,50000};
	
	[System.NonSerialized]
	public static int PLAYER_GOLD;
	[System.NonSerialized]
	public static int PLAYER_GOLD_DEFAULT = 100;
	[System.NonSerialized]
	public static int PLAYER_CRYSTALS;
	[System.NonSerialized]
	public static int PLAYER_CRYSTALS_DEFAULT = 5;
	[System.NonSerialized]
	public static bool PLAYER_PREMIUM;
	[System.NonSerialized]
	public static bool PLAYER_FIRSTGAME;
	[System.NonSerialized]
	public static string PLAYER_NEWGIFTS = string.Empty;
	[System.NonSerialized]
	public static int PLAYER_RUNES1;
	[System.NonSerialized]
	public static int PLAYER_RUNES2;
	[System.NonSerialized]
	public static int PLAYER_RUNES3;
	[System.NonSerialized]
	public static int PLAYER_RUNES4;
	[System.NonSerialized]
	public static int PLAYER_RUNES5;
	[System.NonSerialized]
	public static int PLAYER_QUEST_GAMES;
	[System.NonSerialized]
	public static int PLAYER_QUEST_GEMS;
	[System.NonSerialized]
	public static int PLAYER_QUEST_CHESTS;
	[System.NonSerialized]
	public static int PLAYER_QUEST_BARRELS;
	[System.NonSerialized]
	public static int PLAYER_QUEST_IDOLS;
	[System.NonSerialized]
	public static int PLAYER_QUEST_BONUSES;
	[System.NonSerialized]
	public static int PLAYER_QUEST_SCORES;
	[System.NonSerialized]
	public static int PLAYER_QUEST_MAXSCORES;
	[System.NonSerialized]
	public static int PLAYER_QUEST_RUNES;
	[System.NonSerialized]
	public static int PLAYER_LOGINS = -1;
	[System.NonSerialized]
	public static int[] PLAYER_ARTIFACTS	= new int[19];
	[System.NonSerialized]
	public static int[] PLAYER_TOTEMS = new int[6];

	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_TOURNAMENT_PRIZES = new int[]{50, 25, 15, 10, 5};
	[System.NonSerialized]
	public static string GAME_TOURNAMENT_DATE = string.Empty;
	
	[System.NonSerialized]
	public static int GAME_RATE_GEMS = 100;
	[System.NonSerialized]
	public static int GAME_RATE_CHEST = 5;
	[System.NonSerialized]
	public static int GAME_CHEST_CHANCE = 40;
	[System.NonSerialized]
	public static int GAME_ITEM_CHANCE = 3;
	[System.NonSerialized]
	public static int GAME_ITEM_FROZEN_CHANCE = 60;
	[System.NonSerialized]
	public static int GAME_IDOL_MAXITEMS = 30;
	[System.NonSerialized]
	public static int GAME_MAXPREMIUMITEMS = 10000;
	[System.NonSerialized]
	public static int GAME_MAXARTIFACTS = 100;
	[System.NonSerialized]
	public static int[] GAME_WALLS = new int[]{30000, 60000, 80000, 100000, 120000};
	[System.NonSerialized]
	public static int GAME_FROZEN_SCORES = 10000;
	[System.NonSerialized]
	public static int GAME_IDOL_POTIONENERGY = 10;
	[System.NonSerialized]
	public static int GAME_MAXGEMS_ATSTART = 6;
	[System.NonSerialized]
	public static int GAME_MINGEMS = 2;
	[System.NonSerialized]
	public static int[] GAME_MAXRUNES = new int[]{100, 100, 100, 100, 100};
	[System.NonSerialized]
	public static int GAME_IDOL_MINENERGY = 100;
	[System.NonSerialized]
	public static int GAME_IDOL_GEMSENERGY = 3;
	[System.NonSerialized]
	public static int GAME_IDOL_GEMSDECREASE = 1;
	[System.NonSerialized]
	public static int GAME_BARREL_POWER = 2;
	[System.NonSerialized]
	public static int GAME_TIMER = 60;
	[System.NonSerialized]
	public static int GAME_TIME_CLOCK = 10;
	[System.NonSerialized]
	public static int GAME_TIME_PERSCORE;
	[System.NonSerialized]
	public static int[] GAME_TOTEMS_RANGES = new int[]{10, 30, 50, 80, 100, 150};
	[System.NonSerialized]
	public static int[] GAME_TOTEMS_BONUSES = new int[]{1, 3, 5, 8, 10, 15};
	[System.NonSerialized]
	public static int[] GAME_STAGES_PRIZES = new int[]{100, 200, 300, 500, 1000};
	[System.NonSerialized]
	public static int[] GAME_ARTIFACTS_PRICES = new int[]{100,200,300,400,500,650,850,1000,2000,3000,4000,5000,6500,8500,0,0,0,10000,0};
	[System.NonSerialized]
	public static int[] GAME_ITEMS_PRICES = new int[]{0,10,0,0,100,10};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_GAMES = new int[]{10, 100, 250, 500, 1000};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_GEMS = new int[]{1000, 10000, 30000, 50000, 100000};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_CHESTS = new int[]{5, 15, 30, 50, 100};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_BARRELS = new int[]{10, 50, 100, 250, 500};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_IDOLS = new int[]{10, 25, 50, 75, 100};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_BONUSES = new int[]{5, 10, 15, 20, 30};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_SCORES = new int[]{20000, 30000, 50000, 75000, 100000};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_MAXSCORES = new int[]{100000, 200000, 250000, 300000, 500000};
	[System.NonSerialized]
	public static UnityScript.Lang.Array GAME_STAGES_RUNES = new int[]{50, 100, 250, 500, 1000};
	
	/// <summary>
	/// Returns field number id of a comma-separated string, counting from 0. An empty input gives
	/// null, and an empty field before a comma gives "0".
	/// </summary>
	public static string Arg (string text, int id) 
	{
		if (text == string.Empty) 
		{
			return null;
		}
		var comma = ",";
		var count = 0;
		// A leading comma means field 0 is empty, which is returned as "0".
		if (id == 0 && text.Substring(0,1) == comma) return "0";
		for (var i = 0; i < text.Length; i++) 
		{
			if (text.Substring(i,1) == comma) count ++;
			// For id 0 this matches at i = 0; for larger ids it matches at the comma that opens
			// the wanted field.
			if (count == id) 
			{
				if (id != 0) 
				{
					// Steps past the comma to the field's first character. If that character is
					// another comma, the field is empty and gives "0".
					i ++;
					if (text.Length > i && text.Substring(i,1) == comma) 
					{
						return "0";
					}
				}
				var j = i + 1;
				for (; j < text.Length; j++) 
				{
					if (text.Substring(j,1) == comma) break;
				}
				// This test reduces to j - 1 < text.Length, which fails only when the field starts
				// past the end. A trailing comma therefore gives an empty string for the last
				// field. For "5,,7", id 2 scans to the second comma, sets i = 3 and j = 4, and
				// returns "7".
				if (i + (j - i) - 1 < text.Length) return text.Substring(i,j - i);
			}
		}
		// Reached when the text has fewer than id + 1 fields, so "1,2" with id 5 gives an empty
		// string.
		return string.Empty;
	}
	
	public static UnityScript.Lang.Array StringToArray (string str, bool integer)
	{
		var substr = string.Empty;
		var id = 0;
		var array = new UnityScript.Lang.Array();
		// Stops at the first null or empty field. "3,,5" with integer true gives 3, 0 and 5, and
		// an empty input gives an empty array.
		for (substr = Arg(str, id); !string.IsNullOrEmpty(substr); id ++, substr = Arg(str, id)) 
		{
			if (!string.IsNullOrEmpty(substr) && substr != string.Empty) 
			{
				// int.Parse throws if any field is not a number.
				if (integer) array.Add(int.Parse(substr)); else array.Add(substr);
			}
		}
		return array;
	}
}

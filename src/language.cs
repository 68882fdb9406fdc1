/*
 * User-facing English text for the game, kept as public static fields of one MonoBehaviour so any
 * code reads it as language.name with no component instance. Single strings serve as labels,
 * dialog titles and dialog bodies. String arrays hold lists whose entries line up by index with a
 * partner array, such as titles with descriptions. A few strings splice in a price from
 * parameters.GAME_ITEMS_PRICES, and others carry %-prefixed tokens that the code showing them has
 * to replace itself. The fields are not readonly, so assigning new text at runtime changes it for
 * every later reader.
 */
using UnityEngine;
using System.Collections;

public class language : MonoBehaviour{

	// Common
	[System.NonSerialized]
	public static string save = "Save";
	[System.NonSerialized]
	public static string ok = "Ok";
	[System.NonSerialized]
	public static string cancel = "Cancel";
	[System.NonSerialized]
	public static string def = "By default";
	[System.NonSerialized]
	public static string yes = "Yes";
	[System.NonSerialized]
	public static string no = "No";
	[System.NonSerialized]
	public static string loading = "Loading...";
	[System.NonSerialized]
	public static string refresh = "Update";
	[System.NonSerialized]
	public static string close = "Close";
	[System.NonSerialized]
	public static string error = "Error";
	[System.NonSerialized]
	public static string thanks = "Thanks!";
	[System.NonSerialized]
	public static string level = "Level ";
	[System.NonSerialized]
	public static string score = "High score: ";
	[System.NonSerialized]
	public static string previous = "Previous";
	[System.NonSerialized]
	public static string next = "Next";


	/// <summary>
	/// Title and body of the quit confirmation; game_rate and game_banner below follow the same
	/// title-then-body pairing.
	/// </summary>
	[System.NonSerialized]
	public static string game_exit_title = "Game quit";

	[System.NonSerialized]
	public static string game_exit = "Do you really want to quit game?";

	[System.NonSerialized]
	public static string game_rate_title = "Like this game?";

	[System.NonSerialized]
	public static string game_rate = "Please rate the game at Google Play";

	[System.NonSerialized]
	public static string game_banner_title = "Airworld";

	[System.NonSerialized]
	public static string game_banner = "Try our new game with amazing 3d graphics - Airworld!";

	// Общее
	[System.NonSerialized]
	public static string use_nomoney_title = "Not enough money";

	/// <summary>
	/// Body of the dialog premium.NotEnoughMoney opens, with use_nomoney_title as its title,
	/// whenever a CanUse check finds too little gold.
	/// </summary>
	[System.NonSerialized]
	public static string use_nomoney = "You don't have enough money! Find chests and complete achievments to get more.";

	[System.NonSerialized]
	public static string use_hammer_title = "Use hammer";

	/// <summary>
	/// The price is concatenated in the static initializer, so the text holds whatever
	/// GAME_ITEMS_PRICES[5] contained when this class was first initialized; later changes to the
	/// array don't reach the string. Slot 5 is the one premium charges for the hammer.
	/// </summary>
	[System.NonSerialized]
	public static string use_hammer = "You can brake the stone for " + parameters.GAME_ITEMS_PRICES[5] + " coins! Do you agree?";

	[System.NonSerialized]
	public static string use_torch_title = "Use torch";

	/// <summary>
	/// Same one-time price capture, from slot 1, the torch price premium.UseTorch charges.
	/// </summary>
	[System.NonSerialized]
	public static string use_torch = "You can unfreeze the target for " + parameters.GAME_ITEMS_PRICES[1] + " coins! Do you agree?";

	[System.NonSerialized]
	public static string use_idol_title = "Use idol";

	/// <summary>
	/// Slot 4 is the idol price, charged in gold by premium.UseIdol.
	/// </summary>
	[System.NonSerialized]
	public static string use_idol = "You can use idol now for " + parameters.GAME_ITEMS_PRICES[4] + " coins! Do you agree?";

	[System.NonSerialized]
	public static string message = "Message";

	[System.NonSerialized]
	public static Hashtable messages = new Hashtable();

	/// <summary>
	/// Shown by premium.UseIdol instead of charging when idol.canUse is already set.
	/// </summary>
	[System.NonSerialized]
	public static string message_allreadyidol = "the Idol is already charged.";

	[System.NonSerialized]
	public static string message_pause = "Pause";

	/// <summary>
	/// Shown through core.gui.Message when premium.UseClock adds time.
	/// </summary>
	[System.NonSerialized]
	public static string message_timeadded = "Time is increased for 10 seconds!";

	// GAMEOVER
	[System.NonSerialized]
	public static string scores_coins = "coins";

	[System.NonSerialized]
	public static string gameover = "Results";

	[System.NonSerialized]
	public static string gameover_progress = "Your progress:";

	[System.NonSerialized]
	public static string gameover_restart = "Restart the game";

	/// <summary>
	/// These gameover labels end in a colon and a space so the value follows directly, e.g. Score:
	/// 1200; gameover_runes and gameover_gems end in a colon with no space.
	/// </summary>
	[System.NonSerialized]
	public static string gameover_scores = "Score: ";

	[System.NonSerialized]
	public static string gameover_goldspinned = "Used coins: ";

	[System.NonSerialized]
	public static string gameover_gold = "Earned coins: ";

	[System.NonSerialized]
	public static string gameover_runes = "Runes:";

	[System.NonSerialized]
	public static string gameover_gems = "Gems finded:";

	[System.NonSerialized]
	public static string gameover_chests = "Chests collected: ";

	[System.NonSerialized]
	public static string gameover_barrels = "Barrels exploded: ";

	[System.NonSerialized]
	public static string gameover_idols = "Idol used: ";

	[System.NonSerialized]
	public static string gameover_time = "Time: ";

	[System.NonSerialized]
	public static string gameover_questation_title = "All combinations is ended";

	/// <summary>
	/// Uses the same slot 4 idol price, captured once at class initialization like use_idol.
	/// </summary>
	[System.NonSerialized]
	public static string gameover_questation = "Do you want to activate the idol for " + parameters.GAME_ITEMS_PRICES[4] + " coins?";

	// GAMEOVER

	// Restart
	[System.NonSerialized]
	public static string restart_question = "Do you really want restart the game?";
	// Общее

	// Достижения
	[System.NonSerialized]
	public static string quests = "Achievements";

	/// <summary>
	/// Joins two numbers with spaces on both sides, e.g. 3 from 10 for a stage count.
	/// </summary>
	[System.NonSerialized]
	public static string quests_progess = " from ";

	/// <summary>
	/// %g0 to %g4 are five separate tokens, one per stage reward; nothing in this class fills them
	/// in.
	/// </summary>
	[System.NonSerialized]
	public static string quests_help = "Get reward for each achievement stage (%g0, %g1, %g2, %g3 or %g4 coins)";

	/// <summary>
	/// Nine entries, index-aligned with the nine in quests_descriptions; adding or removing a quest
	/// means changing both arrays at the same position.
	/// </summary>
	[System.NonSerialized]
	public static string[] quests_titles = new string[]{
		"The path of Wanderer",
		"The path of Cryptstalker",
		"The path of Pirate",
		"The path of Destroyer",
		"The path of Lord",
		"The path of Strategist",
		"The path of Sage",
		"The path of Warrior",
		"The path of Forecaster"
	};

	[System.NonSerialized]
	public static string[] quests_descriptions = new string[]{
		"Complete the games",
		"Collect the gems",
		"Collect the chests",
		"Explode the barrels",
		"Just use the Idol",
		"Get large bonus points",
		"Earn the large points with single click",
		"Set the maximum score record",
		"Find the sercret runes"
	};

	[System.NonSerialized]
	public static string shop = "Artifacts Shop";

	/// <summary>
	/// shop_gold and shop_crystals start with a space because they follow a number, e.g. 50 coins.
	/// </summary>
	[System.NonSerialized]
	public static string shop_gold = " coins";

	[System.NonSerialized]
	public static string shop_crystals = " diamonds";

	[System.NonSerialized]
	public static string shop_purchased = "Purchased";

	[System.NonSerialized]
	public static string shop_help = "Artifacts can increase chance to get large score and free the idol";

	/// <summary>
	/// Nineteen names, each paired by index with the entry at the same position in
	/// artifact_descriptions.
	/// </summary>
	[System.NonSerialized]
	public static string[] artifact_name = new string[]{
		"Treasure map",
		"Bracelet of the Moon",
		"Silver Amulet",
		"Silver Crown",
		"Silver Key",
		"Silver Ring",
		"Silver Compass",
		"Ancient map",
		"Golden Bracelet of the Sun",
		"Golden Amulet",
		"Golden Crown",
		"Golden Key",
		"Golden Ring",
		"Golden Compass",
		"Brilliant and friendly forces",
		"Sword warrior",
		"Silver Watch",
		"Gold Watch",
		"Brilliant force"
	};

	[System.NonSerialized]
	public static string[] artifact_descriptions = new string[]{
		"Chest drop chance +5",
		"Item freeze chance -3",
		"Items drop chance +1",
		"Idol power +3",
		"Chest gold +1",
		"Gems points +5",
		"First walls at +5000 points",
		"Chest drop chance +10",
		"Item freeze chance -10",
		"Items drop chance +3",
		"Idol power +10",
		"Chest gold +3",
		"Gems points +10",
		"First walls at +10000 points",
		"Increases the maximum number of items used for the game on a subject",
		"Lets call the other players to a duel, and fight for money",
		"Increase the time until the game for 15 seconds",
		"Game time +30 seconds",
		"Increases the maximum number of items used for the game on a subject"
	};

	[System.NonSerialized]
	public static string help = "Help";

	/// <summary>
	/// Four topics matched by index to the four help_descriptions.
	/// </summary>
	[System.NonSerialized]
	public static string[] help_topics = new string[]{
		"How to play",
		"How to use Idol",
		"Activate totems",
		"Frozen items"
	};

	/// <summary>
	/// The \n\n sequences put a blank line between the paragraphs of each help text.
	/// </summary>
	[System.NonSerialized]
	public static string[] help_descriptions = new string[]{
		"Find one colored gems and click it. \n\n Find gems with the same color to get bonus points.",
		"Get bonus points and potions to get Idol energy. \n\n Or just click it and pay some gold to activate now.",
		"Find secret runes and activate totems to power up the Diamond idol.",
		"Some items can be frozen. You can unfreeze it with barrel or use torch (just click on ice)."
	};

	// Уведомления
	[System.NonSerialized]
	public static string social = "Congratulations!";

	/// <summary>
	/// Tokens: %l is the stage reached, %q the quest title in quotes, %g the coin reward; the
	/// displaying code must replace them.
	/// </summary>
	[System.NonSerialized]
	public static string social_quest = "You have reached %l step in \"%q\". \n\nHere is your %g coins!";

	[System.NonSerialized]
	public static string social_questcompleted = "You have completed the \"%q\". \n\nHere is your %g coins!";

	/// <summary>
	/// %o and %n stand for the old and the new high score, as the sentence reads.
	/// </summary>
	[System.NonSerialized]
	public static string social_scores = "You have set a new high score! \n\nYour old record is %o, and the new is %n.";

	[System.NonSerialized]
	public static string social_runes = "You have found a secret rune!";

	[System.NonSerialized]
	public static string social_duel = "Do you want to notify your opponent to call for a duel?";

	[System.NonSerialized]
	public static string social_question = "Do you want to put this news on your wall?";

	[System.NonSerialized]
	public static string social_yes = "Yes, of course";

	[System.NonSerialized]
	public static string social_no = "No thank you";

	// Payment
	[System.NonSerialized]
	public static string payment = "Diamonds shop";

	[System.NonSerialized]
	public static string payment_vk_step1 = "Buy diamonds";

	[System.NonSerialized]
	public static string payment_vk_step2 = "Buy coins";

	[System.NonSerialized]
	public static string payment_diamonds = " diamonds";

	/// <summary>
	/// Only text: the ten-to-one rate it states is not computed or enforced here.
	/// </summary>
	[System.NonSerialized]
	public static string payment_coins = "10 coins for 1 diamond";

	// Totems
	[System.NonSerialized]
	public static string[] totem_name = new string[]{
		"Totem of Life",
		"Totem of Wisdom",
		"Totem of Sun",
		"Totem of Blood",
		"Totem of Love",
		"Totem of Power"
	};

	[System.NonSerialized]
	public static string totem_activate = "Activate totem";

	/// <summary>
	/// Ends in a space so the bonus amount can follow; totem.Refresh adds GAME_TOTEMS_BONUSES[id]
	/// to GAME_IDOL_MAXITEMS when a totem first counts as active.
	/// </summary>
	[System.NonSerialized]
	public static string totem_bonus = "This totem increases idol power on ";

	[System.NonSerialized]
	public static string totem_tip = "Activate all totems to free the Diamond Idol!";

	/// <summary>
	/// Label for the player's rune count; totem_requiredrunes labels the count a totem needs.
	/// </summary>
	[System.NonSerialized]
	public static string totem_playerrunes = "You have: ";

	[System.NonSerialized]
	public static string totem_requiredrunes = "Required runes: ";

	[System.NonSerialized]
	public static string totem_opened = "You already activate this totem";
	
	public virtual void Main() {
	}
}

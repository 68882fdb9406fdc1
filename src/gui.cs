/*
 * Acts as the root of the game's immediate-mode GUI: it holds the skin, textures and styles the
 * window components draw with, adds those components to its own game object, and on each OnGUI
 * pass draws them in a fixed order while working out whether any window holds focus. Start adds
 * every window component except payment, which Load adds later, so code that touches payment
 * checks it first. OnResolutionChange lays everything out; it runs after Start, after Load, and
 * whenever the screen width differs from the previous pass. The Dialog, Error and Status
 * coroutines drive the shared dialogs component and wait until it is hidden.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using System.Collections;

[Serializable]
public class gui : MonoBehaviour
{
	public GUISkin skin;
	public Texture2D textureLogo;
	public Texture2D textureCamera2D;
	public Texture2D textureCamera3D;
	public Texture2D textureRestart;
	public Texture2D textureSound;
	public Texture2D textureSoundOff;
	public Texture2D textureOptions;
	public Texture2D textureFullscreen;
	public Texture2D textureLoad;
	public Texture2D textureAvatar;
	public Texture2D textureScores;
	public Texture2D textureScoresPlace;
	public Texture2D[] textureScoresBorder;
	public Texture2D textureScoresBorderMask;
	public GUIContent[] textureScoresButtons;
	public Texture2D textureBook;
	public Texture2D textureBookBackground;
	public Texture2D textureQuests;
	public Texture2D textureQuestCompleted;
	public Texture2D textureQuestIncompleted;
	public Texture2D[] textureMask;
	public Texture2D[] textureRune;
	public Texture2D texturePanel;
	public Texture2D textureGold;
	public Texture2D textureGoldSpinned;
	public Texture2D[] texturePremiumItem;
	public Texture2D textureIdolEnergy;
	public Texture2D textureTime;
	public Texture2D textureGem;
	public Texture2D textureBarrel;
	public Texture2D textureChest;
	public Texture2D textureCongratulation;
	public Texture2D textureInventory;
	public Texture2D[] textureArtifact;
	public Texture2D texturePause;
	public Texture2D texturePlay;
	public Texture2D textureHelp;
	public Texture2D textureShortHelp;
	public Texture2D[] textureHelpTopic;
	public Texture2D[] texturePaymentVK;
	public Texture2D textureDuel;
	public Texture2D textureDuelSmall;
	public Texture2D textureFlag;
	public Texture2D textureFlagSmall;
	public Texture2D[] textureBookPicture;
	public Texture2D textureGift;
	public Texture2D textureConfirm;
	public Texture2D textureCancel;
	public Texture2D textureFriends;
	public Texture2D textureDailyprize;
	public Texture2D textureTotem;
	public Texture2D textureTotemProgress;
	public Texture2D textureTotemProgressBG;
	public Texture2D textureCrystal;
	public Texture2D textureCrystalSmall;
	public Texture2D textureBuy;
	public Texture2D textureRuneSmall;
	public Texture2D textureExit;
	public Texture2D textureRate;
	public Texture2D textureBanner;
	public GUIStyle styleScores;
	public GUIStyle styleScoresName;
	public GUIStyle styleScoresPlace;
	public GUIStyle styleQuestsTitle;
	public GUIStyle styleShortHelp;
	public GUIStyle styleBook;
	public GUIStyle styleBookButton;
	public GUIStyle styleBookStory;
	public GUIStyle styleBookStoryName;
	public GUIStyle styleBookCloseButton;
	public GUIStyle styleGold;
	public GUIStyle stylePanelButton;
	public GUIStyle stylePremiumButton;
	public GUIStyle styleButtonBig;
	public GUIStyle styleButtonBigLabel;
	public GUIStyle styleButtonSmall;
	public GUIStyle styleScoresCurrent;
	public GUIStyle styleTooltip;
	public GUIStyle styleMessage;
	public GUIStyle styleMessageBackground;
	public GUIStyle styleGameOverLabel;
	public GUIStyle styleSocialPicture;
	public GUIStyle styleSocialLabel;
	public GUIStyle styleArtifactName;
	public GUIStyle styleShopButton;
	public GUIStyle styleTime;
	public GUIStyle styleTimeBackground;
	public GUIStyle styleTimeSmall;
	public GUIStyle styleHelpTopic;
	public GUIStyle styleDuelButton;
	public GUIStyle styleDuelStatus;
	public Color[] styleDuelStatusColors;
	public GUIStyle styleDialogLabel;
	public GUIStyle styleLoadText;
	public GUIStyle styleTotemName;
	public GUIStyle styleTotemText;
	public GUIStyle styleTotemProgress;
	public GUIStyle styleTotemProgressBG;
	public GUIStyle styleTotemProgressText;
	public GUIStyle stylePremiumIdol;
	public GUIStyle styleArtifactPurchased;
	public GUIStyle stylePlayerLevel;
	private Rect rectCredits = new Rect(10, 0, 200, 25);
	private Rect rectLogo = new Rect(0, 0, 100, 100);
	private Rect loadTextRect = new Rect(0, 0, 500, 50);
	private string loadText = string.Empty;
	/// <summary>
	/// Starts true, so until Enable is called every control drawn before the console is greyed out
	/// and focus reads true.
	/// </summary>
	public bool disable = true;
	/// <summary>
	/// Cleared by StatusHide together with the status dialog and the loading text.
	/// </summary>
	public bool load = false;
	/// <summary>
	/// Recomputed on every OnGUI pass; true while any listed window is showing or the GUI is
	/// disabled.
	/// </summary>
	public bool focus = false;
	public gui_console console;
	public gui_options options;
	public gui_book book;
	public gui_quests quests;
	public gui_scores scores;
	public gui_gameover gameover;
	public gui_panel panel;
	public gui_buttons buttons;
	public gui_tooltip tooltip;
	public gui_dialogs dialogs;
	public gui_social social;
	public gui_inventory inventory;
	public gui_shop shop;
	public gui_friends friends;
	public gui_timer timer;
	public gui_help help;
	public gui_payment payment;
	public gui_totem totem;

	/// <summary>
	/// Width seen on the previous OnGUI pass. It starts at 0, so the first OnGUI pass also re-runs
	/// the layout.
	/// </summary>
	private int lastScreenWidth;

		public virtual void Enable()
		{
			this.disable = false;
		}

		public virtual void Disable()
		{
			this.disable = true;
		}

		public virtual void Start()
		{
			// AddComponent by name returns a plain Component, which is cast to the concrete window
			// type. Every component must exist before OnResolutionChange below reads their rects
			// and before OnGUI draws them.
			this.options = ((gui_options) this.gameObject.AddComponent("gui_options"));
			this.console = ((gui_console) this.gameObject.AddComponent("gui_console"));
			this.book = ((gui_book) this.gameObject.AddComponent("gui_book"));
			this.quests = ((gui_quests) this.gameObject.AddComponent("gui_quests"));
			this.scores = ((gui_scores) this.gameObject.AddComponent("gui_scores"));
			this.panel = ((gui_panel) this.gameObject.AddComponent("gui_panel"));
			this.gameover = ((gui_gameover) this.gameObject.AddComponent("gui_gameover"));
			this.buttons = ((gui_buttons) this.gameObject.AddComponent("gui_buttons"));
			this.tooltip = ((gui_tooltip) this.gameObject.AddComponent("gui_tooltip"));
			this.dialogs = ((gui_dialogs) this.gameObject.AddComponent("gui_dialogs"));
			this.social = ((gui_social) this.gameObject.AddComponent("gui_social"));
			this.inventory = ((gui_inventory) this.gameObject.AddComponent("gui_inventory"));
			this.shop = ((gui_shop) this.gameObject.AddComponent("gui_shop"));
			this.friends = ((gui_friends) this.gameObject.AddComponent("gui_friends"));
			this.timer = ((gui_timer) this.gameObject.AddComponent("gui_timer"));
			this.help = ((gui_help) this.gameObject.AddComponent("gui_help"));
			this.totem = ((gui_totem) this.gameObject.AddComponent("gui_totem"));
			this.OnResolutionChange();
		}

		/// <summary>
		/// Fills the prize values into the quest help text, then adds the payment window, which
		/// Start leaves out.
		/// </summary>
		public virtual void Load()
		{
			int i = 0;
			while (i < parameters.GAME_STAGES_PRIZES.Length)
			{
				// Each placeholder is "%g" followed by the prize index; with prizes {100, 250},
				// "%g0" becomes "100" and "%g1" becomes "250". The shared language string is
				// changed in place, so a second call finds no placeholders left.
				language.quests_help = language.quests_help.Replace("%g" + i, parameters.GAME_STAGES_PRIZES[i].ToString());
				i++;
			}
			this.payment = ((gui_payment) this.gameObject.AddComponent("gui_payment"));
			// Runs the layout again so the payment window, which did not exist at Start, is
			// centered as well.
			this.OnResolutionChange();
		}

		public virtual void OnGUI()
		{
			// GUI.skin is applied per OnGUI call, so it is set at the start of every pass.
			GUI.skin = this.skin;
			// While the GUI is disabled, or a dialog or social window is showing, every control
			// drawn up to the re-enable below ignores input.
			if (this.disable || this.dialogs.display || this.social.display)
			{
				GUI.enabled = false;
			}
			else
			{
				GUI.enabled = true;
			}
			this.buttons.Display();
			this.panel.Display();
			// When a dialog is up, the regular windows are not drawn at all, not just greyed out.
			if (!this.dialogs.display)
			{
				this.gameover.Display(0);
				this.options.Display(1);
				this.book.Display(2);
				this.quests.Display(3);
				this.scores.Display(4);
				this.inventory.Display(20);
				this.shop.Display(21);
				this.friends.Display(22);
				this.timer.Display();
				this.help.Display(23);
				this.totem.Display(24);
				if (this.payment)
				{
					this.payment.Display(24);
				}
			}
			// The console, dialogs and social windows are drawn after GUI.enabled is turned back
			// on, so they still take input while everything else is blocked.
			GUI.enabled = true;
			this.console.Display(10);
			this.dialogs.Display(11);
			this.social.Display(20);
			// The last clause groups as (payment && payment.display) || disable, so a disabled GUI
			// counts as focused even when no payment window exists.
			if (this.gameover.display || this.options.display || this.scores.display || this.console.display || this.social.display || this.shop.display || this.dialogs.display || this.quests.display || this.book.display || this.inventory.display || this.friends.display || this.help.display || this.totem.display || (this.payment && this.payment.display || this.disable))
			{
				this.focus = true;
			}
			else
			{
				this.focus = false;
			}
			// Only the width is compared, so a change in height alone does not re-run the layout.
			if (this.lastScreenWidth != Screen.width)
			{
				this.OnResolutionChange();
			}
			this.lastScreenWidth = Screen.width;
		}

		/// <summary>
		/// Hides the windows the HUD buttons open, plus any dialog. Gameover, console, social,
		/// timer and totem keep their state.
		/// </summary>
		public virtual void CloseWindows()
		{
			this.dialogs.display = false;
			this.options.display = false;
			this.scores.display = false;
			this.quests.display = false;
			this.book.display = false;
			this.inventory.display = false;
			this.friends.display = false;
			this.shop.display = false;
			this.help.display = false;
			if (this.payment)
			{
				this.payment.display = false;
			}
		}

		public virtual void OnResolutionChange()
		{
			// The panel is centered horizontally; its y is left as set.
			this.panel.rect.x = ((Screen.width / 2) - (this.panel.rect.width / 2));
			this.timer.rect.x = ((Screen.width / 2) - (this.timer.rect.width / 2));
			this.timer.rect.y = (Screen.height - this.timer.rect.height);
			// The background is a copy of the timer rect moved 2 px right and down, and the
			// message background below uses the same offset.
			this.timer.rectBackground = this.timer.rect;
			this.timer.rectBackground.x = (this.timer.rectBackground.x + 2);
			this.timer.rectBackground.y = (this.timer.rectBackground.y + 2);
			// The duel icon sits centered just above the timer and takes the size of
			// textureDuelSmall, so that texture must be assigned before Start runs.
			this.timer.rectDuel.x = ((Screen.width / 2) - (this.textureDuelSmall.width / 2));
			this.timer.rectDuel.y = (this.timer.rect.y - this.textureDuelSmall.height);
			this.timer.rectDuel.width = this.textureDuelSmall.width;
			this.timer.rectDuel.height = this.textureDuelSmall.height;
			this.timer.rectLevel.x = ((Screen.width / 2) - (this.timer.rectLevel.width / 2));
			this.timer.rectLevel.y = (Screen.height - this.timer.rectLevel.height - 5);
			// btn1 is 75x75 at x=2, 77 px above the bottom. btn2 to btn4 follow at x = 75, 150 and
			// 225. The right group ends 4 px from the right edge: on a 1024-wide screen btn5 is at
			// 1024-300-4 = 720 and btn8 at 1024-75-4 = 945.
			this.buttons.btn1Rect = new Rect(2, (Screen.height - 77), 75, 75);
			this.buttons.btn2Rect = new Rect((this.buttons.btn1Rect.width * 1), this.buttons.btn1Rect.y, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn3Rect = new Rect((this.buttons.btn1Rect.width * 2), this.buttons.btn1Rect.y, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn4Rect = new Rect((this.buttons.btn1Rect.width * 3), this.buttons.btn1Rect.y, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn5Rect = new Rect((Screen.width - (this.buttons.btn1Rect.width * 4) - 4), this.buttons.btn1Rect.y, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn6Rect = new Rect((Screen.width - (this.buttons.btn1Rect.width * 3) - 4), this.buttons.btn1Rect.y, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn7Rect = new Rect((Screen.width - (this.buttons.btn1Rect.width * 2) - 4), this.buttons.btn1Rect.y, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn8Rect = new Rect((Screen.width - (this.buttons.btn1Rect.width * 1) - 4), this.buttons.btn1Rect.y, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			// The top row sits at y=-6, slightly past the top edge. btn101 is at width-150 and
			// btn110 at width-79.
			this.buttons.btn100Rect = new Rect(4, -6, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn101Rect = new Rect((Screen.width - (this.buttons.btn1Rect.width * 2)), -6, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			this.buttons.btn110Rect = new Rect((Screen.width - 79), -6, this.buttons.btn1Rect.width, this.buttons.btn1Rect.height);
			// These windows keep their size and are only re-centered.
			this.gameover.rect = this.CenteredRect(this.gameover.rect);
			this.options.rect = this.CenteredRect(this.options.rect);
			this.scores.rect = this.CenteredRect(this.scores.rect);
			// Quests and shop go through MaxRect, so they shrink to fit small screens before being
			// centered.
			this.quests.rect = this.MaxRect(this.quests.rect);
			this.book.rect = this.CenteredRect(this.book.rect);
			// After centering, the book is lifted 20 px and the dialog 50 px.
			this.book.rect.y = (this.book.rect.y - 20);
			this.social.rect = this.CenteredRect(this.social.rect);
			this.inventory.rect = this.CenteredRect(this.inventory.rect);
			this.shop.rect = this.MaxRect(this.shop.rect);
			this.friends.rect = this.CenteredRect(this.friends.rect);
			this.help.rect = this.CenteredRect(this.help.rect);
			this.totem.rect = this.CenteredRect(this.totem.rect);
			if (this.payment)
			{
				gui_payment.rect = this.CenteredRect(gui_payment.rect);
			}
			this.dialogs.rect = this.CenteredRect(this.dialogs.rect);
			this.dialogs.rect.y = (this.dialogs.rect.y - 50);
			this.dialogs.messageRect = this.CenteredRect(this.dialogs.messageRect);
			this.dialogs.messageBackgroundRect = this.dialogs.messageRect;
			this.dialogs.messageBackgroundRect.x = (this.dialogs.messageBackgroundRect.x + 2);
			this.dialogs.messageBackgroundRect.y = (this.dialogs.messageBackgroundRect.y + 2);
			// Keeps the credits line against the bottom edge.
			this.rectCredits.y = (Screen.height - this.rectCredits.height);
		}

		/// <summary>
		/// Worked example on a 1024x768 screen with a 700x481 rect: x = 512 - 350 = 162 and y = 384
		/// - 240.5 = 143.5. Screen.width / 2 is integer division, so on odd widths the half pixel
		/// is dropped.
		/// </summary>
		public virtual Rect CenteredRect(Rect rect)
		{
			rect.x = ((Screen.width / 2) - (rect.width / 2));
			rect.y = ((Screen.height / 2) - (rect.height / 2));
			return rect;
		}

		/// <summary>
		/// A side larger than the screen becomes screen minus 20, which leaves a 10 px margin on
		/// each side once the rect is centered. A 1200-wide shop on a 1024 screen becomes 1004 wide
		/// at x = 10. Sides that already fit are left unchanged.
		/// </summary>
		public virtual Rect MaxRect(Rect rect)
		{
			if (rect.width > Screen.width)
			{
				rect.width = (Screen.width - 20);
			}
			if (rect.height > Screen.height)
			{
				rect.height = (Screen.height - 20);
			}
			return this.CenteredRect(rect);
		}

		/// <summary>
		/// Each message is appended to the console log as its own line.
		/// </summary>
		public virtual void Print(string msg)
		{
			this.console.log = this.console.log + msg + "\n";
		}

		/// <summary>
		/// Shows a modal dialog that replaces any open window. Callers yield on this coroutine and
		/// read dialogs.answer afterwards, as OnExitGame does. Dialogs without yes/no get the ok
		/// flag.
		/// </summary>
		public virtual IEnumerator Dialog(string msg, string title, bool yesno, Texture2D picture)
		{
			this.CloseWindows();
			this.dialogs.Reset();
			this.dialogs.title = title;
			this.dialogs.label = msg;
			this.dialogs.yesno = yesno;
			if (!yesno)
			{
				this.dialogs.ok = true;
			}
			this.dialogs.picture = picture;
			this.dialogs.display = true;
			// Polls once per frame until something clears dialogs.display.
			while (this.dialogs.display)
			{
				yield return null;
			}
		}

		public virtual IEnumerator DialogThanks(string msg, string title, bool yesno, Texture2D picture)
		{
			// StartCoroutine runs Dialog up to its first yield straight away, so the reset and
			// setup are already done when thanks is set just after.
			this.StartCoroutine(this.Dialog(msg, title, yesno, picture));
			this.dialogs.thanks = true;
			while (this.dialogs.display)
			{
				yield return null;
			}
		}

		/// <summary>
		/// Writes the message to the log first, then shows it as an error dialog with an OK flag.
		/// </summary>
		public virtual IEnumerator Error(string msg)
		{
			print("Error: " + msg);
			this.CloseWindows();
			this.dialogs.Reset();
			this.dialogs.title = language.error;
			this.dialogs.label = msg;
			this.dialogs.error = true;
			this.dialogs.ok = true;
			this.dialogs.display = true;
			while (this.dialogs.display)
			{
				yield return null;
			}
		}

		/// <summary>
		/// Unlike Dialog, this neither closes other windows nor sets ok. It waits until StatusHide
		/// or other code hides the dialog.
		/// </summary>
		public virtual IEnumerator Status(string msg)
		{
			this.dialogs.Reset();
			this.dialogs.label = msg;
			this.dialogs.display = true;
			while (this.dialogs.display)
			{
				yield return null;
			}
		}

		public virtual void LoadText(string text)
		{
			this.loadText = text;
		}

		/// <summary>
		/// Clearing dialogs.display ends the wait loop of a running Status coroutine.
		/// </summary>
		public virtual void StatusHide()
		{
			this.load = false;
			this.dialogs.display = false;
			this.loadText = string.Empty;
		}

		/// <summary>
		/// Sets the short message and restarts its countdown from messageDelay.
		/// </summary>
		public virtual void Message(string msg)
		{
			this.dialogs.message = msg;
			this.dialogs.messageDelayer = this.dialogs.messageDelay;
		}
}

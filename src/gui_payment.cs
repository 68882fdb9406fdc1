/*
 * Sells crystals through Google Play billing and lets the player trade them for gold. The first
 * Display call runs Init, which subscribes to the billing events and starts billing setup while
 * msg shows a wait text. When billing is supported an inventory query runs, and a successful query
 * clears msg, which swaps the text for four purchase buttons. A completed purchase adds the
 * crystal count carried in its payload and saves it. Step two converts one crystal into 10 gold
 * per click and saves the money.
 */
using System;
using Boo.Lang.Runtime;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gui_payment : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one window position, and the position is kept when the
    /// window is reopened.
    /// </summary>
    [NonSerialized]
    public static Rect rect = new Rect((float)0, (float)0, (float)600, (float)450);

    public bool display;

    private string title;

    private Texture2D icon;

    private Vector2 scroll;

    private UnityScript.Lang.Array selections;

    private int btnWidth;

    private bool inited;

    private string msg;

    public gui_payment()
    {
        btnWidth = 240;
        msg = string.Empty;
    }

    public virtual void Display(int id)
    {
        if (display)
        {
            title = language.payment;
            icon = core.gui.textureGold;
            rect = GUILayout.Window(id, rect, new GUI.WindowFunction(((gui_payment)this).Window), title, new GUILayoutOption[0]);
            // Called on every draw while the window is shown; the inited flag makes the setup run
            // only once.
            Init();
        }
    }

    public virtual void Window(int windowID)
    {
        bool enabled = GUI.enabled;
        GUILayout.Label(language.payment_vk_step1, new GUILayoutOption[0]);
        GUILayout.BeginVertical(new GUIStyle(core.gui.skin.box), new GUILayoutOption[0]);
        // While msg is non-empty the status text replaces the buy buttons, so nothing can be
        // bought before the inventory query succeeds or after a failure.
        if (msg != string.Empty)
        {
            GUILayout.Label(msg, new GUILayoutOption[0]);
        }
        else
        {
            if (GUILayout.Button(new GUIContent(RuntimeServices.op_Addition("30", language.payment_diamonds), (Texture)core.gui.textureCrystalSmall),
                new GUILayoutOption[0]))
            {
                // The second argument is the payload that OnPurchase parses as the crystal count,
                // so it must stay an integer string that matches the pack size.
                GoogleIAB.purchaseProduct("com.evdarel.diamondidol.30diamonds", "30");
            }

            if (GUILayout.Button(new GUIContent(RuntimeServices.op_Addition("50", language.payment_diamonds), (Texture)core.gui.textureCrystalSmall),
                new GUILayoutOption[0]))
            {
                GoogleIAB.purchaseProduct("com.evdarel.diamondidol.50diamonds", "50");
            }

            if (GUILayout.Button(new GUIContent(RuntimeServices.op_Addition("150", language.payment_diamonds), (Texture)core.gui.textureCrystalSmall),
                new GUILayoutOption[0]))
            {
                GoogleIAB.purchaseProduct("com.evdarel.diamondidol.150diamonds", "150");
            }

            if (GUILayout.Button(new GUIContent(RuntimeServices.op_Addition("1000", language.payment_diamonds), (Texture)core.gui.textureCrystalSmall),
                new GUILayoutOption[0]))
            {
                GoogleIAB.purchaseProduct("com.evdarel.diamondidol.1000diamonds", "1000");
            }
        }
        GUILayout.FlexibleSpace();
        GUILayout.EndVertical();
        GUILayout.Label(language.payment_vk_step2, new GUILayoutOption[0]);
        GUILayout.BeginVertical(new GUIStyle(core.gui.skin.box), new GUILayoutOption[0]);
        // With no crystals the exchange button is drawn disabled; GUI.enabled is then restored
        // from the value saved at the top of the method.
        if (parameters.PLAYER_CRYSTALS < 1)
        {
            GUI.enabled = false;
        }
        if (GUILayout.Button(new GUIContent(language.payment_coins, (Texture)core.gui.textureGold), new GUILayoutOption[0]))
        {
            // One crystal buys 10 gold: starting from 3 crystals and 0 gold, one click leaves 2
            // crystals and 10 gold.
            parameters.PLAYER_GOLD += 10;
            parameters.PLAYER_CRYSTALS--;
            network.actions.SaveMoney();
        }
        GUI.enabled = enabled;
        GUILayout.EndVertical();
        GUILayout.BeginHorizontal(new GUILayoutOption[0]);
        GUILayout.FlexibleSpace();
        if (GUILayout.Button(language.cancel, new GUILayoutOption[1]
        {
            GUILayout.Width((float)180)
        }))
        {
            display = false;
        }
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
    }

    public virtual void Init()
    {
        if (!inited)
        {
            inited = true;
            msg = "Please wait while loading...";
            // Handlers are added once and never removed, so they stay subscribed after the window
            // is hidden.
            GoogleIABManager.billingSupportedEvent += new Action(((gui_payment)this).OnInited);
            GoogleIABManager.billingNotSupportedEvent += delegate { NotInited(); };
            GoogleIABManager.queryInventorySucceededEvent += new Action<List<GooglePurchase>, List<GoogleSkuInfo>>(((gui_payment)this).OnInventory);
            GoogleIABManager.queryInventoryFailedEvent += new Action<string>(((gui_payment)this).NoInventory);
            GoogleIABManager.purchaseSucceededEvent += new Action<GooglePurchase>(((gui_payment)this).OnPurchase);
            GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
        }
    }

    public virtual void OnInited()
    {
        msg = "Please wait while loading......";
        InitInventory();
    }

    public virtual void NotInited()
    {
        // Leaves msg non-empty, so the buy buttons stay hidden.
        msg = "Sorry, billing not supported now. Internet connection is required.";
    }

    public virtual void InitInventory()
    {
        string[] productIds = new string[] { "com.evdarel.diamondidol.10diamonds", "com.evdarel.diamondidol.50diamonds",
            "com.evdarel.diamondidol.150diamonds", "com.evdarel.diamondidol.1000diamonds" };
        // Success reaches OnInventory and failure reaches NoInventory, both through the handlers
        // added in Init.
        GoogleIAB.queryInventory(productIds);
    }

    public virtual void OnInventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        msg = string.Empty;
    }

    public virtual void NoInventory(string error)
    {
        // The error text stays in msg, so the buttons remain hidden.
        msg = RuntimeServices.op_Addition("inventory load error ", error);
    }

    public virtual void OnPurchase(GooglePurchase purchase)
    {
        // int.Parse throws on a payload that is not a plain integer, and in that case no crystals
        // are added or saved.
        int crystalsToAdd = int.Parse(purchase.developerPayload);
        parameters.PLAYER_CRYSTALS += crystalsToAdd;
        network.actions.SaveCrystals();
	}

	public virtual void Main()
	{
	}
}

/*
 * Holds data objects for other players and for shop artifacts. A NetworkUser starts with
 * placeholder names and the default avatar, and it can swap its photo for one of the mask
 * textures. An Artifact is built from string fields: it reads its name, description and icon by id
 * from language and core.gui, and builds its price label from shop text.
 */
using UnityEngine;

[System.Serializable]
public class NetworkUser
{
	public string uid = string.Empty;
	public string first_name = "first_name";
	public string last_name = "---";
	public string full_name = "full_name";
	public int mask = 0;
	public string photo_url = string.Empty;
	/// <summary>
	/// This initializer reads core.gui, so no NetworkUser can be created before core has set gui.
	/// </summary>
	public Texture2D photo = core.gui.textureAvatar;
	public string score = "0";
	public string tournament_score = "0";
	public bool friend = false;
	public bool top = false;
	public bool tournament = false;
	public bool hideavatar = false;
	
	public virtual Texture2D GetAvatar () 
	{
		// Mask 0 keeps the photo. Mask n picks textureMask[n - 1], so mask 1 gives the first mask
		// texture.
		return mask == 0 ? photo : core.gui.textureMask[mask - 1];
	}
}

[System.Serializable]
public class Artifact
{
	public int id;
	public string name;
	public string description;
	public Texture2D icon;
	public NetworkUser friend;
	public string price;
	public int priceInt;
	public bool crystals = false;
	public string friendprice;
	public int friendpriceInt;
	public string buytext;
	public string gifttext;
	public string date;
	public bool used = false;
	public int friends = 0;
	public string friendstext = string.Empty;
		
	public Artifact (string id, string price, bool crystals, string used)
	{
		// int.Parse throws on text that is not a number. The parsed id must be a valid index into
		// the artifact name, description and texture arrays.
		this.id = int.Parse(id);
		name = language.artifact_name[this.id];
		description = language.artifact_descriptions[this.id];
		icon = core.gui.textureArtifact[this.id];
		// Only the exact string "1" marks the artifact as used; any other value leaves it false.
		if (used == "1") this.used = true;
		// With an empty price the price, buy text and crystals fields keep their defaults. A price
		// of "300" with crystals false gives priceInt 300 and buytext "300" followed by the gold
		// shop text.
		if (price != string.Empty) 
		{
			this.price = price;
			priceInt = int.Parse(this.price);	
			buytext = this.price + language.shop_gold;
			this.crystals = crystals;
			if (crystals) buytext = this.price + language.shop_crystals;
		}
	}
}

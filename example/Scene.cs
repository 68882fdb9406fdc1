/*
 * Builds the scene in code for Engine.LoadScene: a camera with animation clips, the idol, six
 * totems, a 7 by 7 board of hidden cells, and a core object that carries the game's components and
 * children for cells, effects, GUI, sounds and totems. Scene objects come from Object, while
 * prefabs come from Engine.Prefab and stay out of the scene until cloned. Several components get
 * their fields by reflection, where each public field of a given type gets a blank asset named
 * after it.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scene, built in code as the engine's scene file would hold it, with blank
/// placeholders for all art: plain materials, textures with a size and sounds with a length.
/// </summary>
public static class Scene
{
	/// <summary>The board is 7 by 7 cells one unit apart, named a1 (x -3, z -3) to g7 (x 3, z 3).</summary>
	public const int Size = 7;
	/// <summary>
	/// One gem per entry: the count sizes gemsColors and gems, and each name picks a prefab
	/// gem_&lt;name&gt;.
	/// </summary>
	static readonly string[] colours = { "red", "green", "blue", "yellow", "purple", "orange" };
	/// <summary>
	/// Index order is cells.items order: 1 (Chest) also becomes cells.chest, and 4 (Rune) gets the
	/// rune component.
	/// </summary>
	static readonly string[] itemTags = { "Box", "Chest", "Barrel", "Energy", "Rune", "Clock", "Semigem" };

	public static void Build()
	{
		// Tagged MainCamera so Camera.main finds it.
		GameObject camera = Object("camera", "MainCamera", new Vector3(0, 10, -8), null);
		camera.transform.LookAt(new Vector3(0, -1, 0));
		camera.AddComponent<Camera>();
		Animation clips = camera.AddComponent<Animation>();
		foreach (string clip in new[] { "start", "end", "totem1", "totem3", "totem4", "totem5" })
			clips.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
		camera.AddComponent<camera_animations>();
		camera.AddComponent<camera>();
		camera.AddComponent<GrayscaleEffect>();

		// The 2 by 3 by 2 box collider lets Physics.Raycast hit the idol.
		idol idol = Visible(Object("idol", "Idol", new Vector3(0, 1, 5), null), new Vector3(2, 3, 2)).AddComponent<idol>();
		// Transform.parent keeps world positions, so each part stays where it is placed here under
		// the idol.
		idol.Head = Object("Head", "Untagged", new Vector3(0, 2, 5), idol.transform);
		idol.Energy = Object("Energy", "Untagged", new Vector3(0, 1, 5), idol.transform);
		idol.Energy.AddComponent<ParticleEmitter>();
		idol.UseEnergy = Object("UseEnergy", "Untagged", new Vector3(0, 1, 5), idol.transform);
		idol.UseEnergy.AddComponent<ParticleEmitter>();
		idol.EnergyLight = Object("EnergyLight", "Untagged", new Vector3(0, 3, 5), idol.transform);
		idol.EnergyLight.AddComponent<Light>();

		totem[] totems = new totem[6];
		for (int i = 0; i < totems.Length; i++)
		{
			// Totems 0 to 2 stand at x -6 and 3 to 5 at x 6, at z 4 - 3 * (i % 3); totem 4 is at
			// (6, 1, 1).
			GameObject t = Visible(Object("totem_" + i, "Totem", new Vector3(i < 3 ? -6 : 6, 1, 4 - 3 * (i % 3)), null), new Vector3(1, 2, 1));
			totems[i] = t.AddComponent<totem>();
			totems[i].id = i;
			totems[i].energy = t.AddComponent<ParticleEmitter>();
		}

		// One wall prefab, outside the scene, is shared by every cell.
		GameObject wall = Visible(Engine.Prefab("wall"), null);
		wall.tag = "Wall";
		for (int x = 0; x < Size; x++)
			for (int z = 0; z < Size; z++)
			{
				// Column letter then row number: x 2, z 4 gives c5 at (-1, 0, 1).
				GameObject go = Object("" + (char)('a' + x) + (z + 1), "Cell", new Vector3(x - 3, 0, z - 3), null);
				// The renderer starts off, but the collider still takes raycasts.
				Visible(go, new Vector3(1, 0.2f, 1)).renderer.enabled = false;
				cell cell = go.AddComponent<cell>();
				cell.Wall = wall;
				// The four corners and the middle turn into walls at GAME_WALLS[0] to [4].
				if ((x % 6 == 0 && z % 6 == 0) || (x == 3 && z == 3)) cell.WallAtScores = x == 3 ? 5 : 1 + x / 6 + 2 * (z / 6);
			}

		GameObject core = Object("core", "Untagged", Vector3.zero, null);
		core.AddComponent<core>();
		core.AddComponent<options>();
		core.AddComponent<control>();
		core.AddComponent<scores>();
		core.AddComponent<game>();
		core.AddComponent<network>();
		core.AddComponent<events>();
		core.AddComponent<premium>();
		core.AddComponent<timer>();
		hint hint = core.AddComponent<hint>();
		hint.arrow = Visible(Engine.Prefab("arrow"), null);
		core.AddComponent<duel>();

		cells cells = Object("core_cells", "Untagged", Vector3.zero, core.transform).AddComponent<cells>();
		cells.gemsMaterial = new Material("gems");
		cells.itemsMaterial = new Material("items");
		cells.gemsColors = new Color[colours.Length];
		cells.gems = new GameObject[colours.Length];
		for (int i = 0; i < colours.Length; i++)
		{
			// Tints run from (0, 1, 0.5) for red to (5/6, 1/6, 0.5) for orange.
			cells.gemsColors[i] = new Color(i / 6f, 1 - i / 6f, 0.5f);
			cells.gems[i] = Visible(Engine.Prefab("gem_" + colours[i]), null);
		}
		cells.items = new GameObject[itemTags.Length];
		for (int i = 0; i < itemTags.Length; i++)
		{
			cells.items[i] = Visible(Engine.Prefab(itemTags[i].ToLower()), null);
			cells.items[i].tag = itemTags[i];
		}
		rune rune = cells.items[4].AddComponent<rune>();
		rune.mesh = Visible(Engine.Prefab("mesh"), null);
		rune.mesh.transform.parent = cells.items[4].transform;
		rune.runeMaterial = new[] { new Material("rune") };
		cells.chest = cells.items[1];
		cells.stone = Visible(Engine.Prefab("stone"), null);
		cells.stone.tag = "Stone";
		cells.ice = Visible(Engine.Prefab("ice"), null);

		effects effects = Object("core_effects", "Untagged", Vector3.zero, core.transform).AddComponent<effects>();
		// Each public GameObject field of effects gets a prefab named after it, so a new field of
		// that kind needs no change here.
		foreach (FieldInfo f in typeof(effects).GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(effects, Engine.Prefab(f.Name));
		// scoresfx is one of those prefabs; it gets a renderer and a TextMesh.
		Visible(effects.scoresfx, null).AddComponent<TextMesh>();
		effects.scoresColors = new[] { Color.white, new Color(1, 1, 0), new Color(1, 0.5f, 0), new Color(1, 0, 0) };
		effects.pilars = new GameObject[4];
		for (int i = 0; i < effects.pilars.Length; i++)
		{
			// One pilar at each corner of the square (±4, 0, ±4): 0 and 1 at x -4, and even ones
			// at z -4.
			effects.pilars[i] = Object("pilar_" + i, "Untagged", new Vector3(i < 2 ? -4 : 4, 0, i % 2 == 0 ? -4 : 4), core.transform);
			effects.pilars[i].AddComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0.5f, 0);
			effects.pilars[i].AddComponent<ParticleAnimator>();
		}

		gui gui = Object("core_gui", "Untagged", Vector3.zero, core.transform).AddComponent<gui>();
		gui.skin = new GUISkin { name = "skin" };
		// Public fields of gui are filled by type, each asset named after its field.
		foreach (FieldInfo f in typeof(gui).GetFields())
		{
			if (f.FieldType == typeof(Texture2D)) f.SetValue(gui, Texture(f.Name));
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(gui, new GUIStyle { name = f.Name });
			if (f.FieldType == typeof(Texture2D[]))
			{
				// As long as the indices that the game reads.
				int length = f.Name == "textureMask" ? 9 : f.Name == "textureArtifact" ? 19 : f.Name == "texturePremiumItem" ? 6 : f.Name == "textureRune" ? 5 : f.Name == "textureHelpTopic" ? 4 : f.Name == "textureScoresBorder" ? 1 : 0;
				// An array not named above gets length 0; textureRune gets textureRune0 to
				// textureRune4.
				Texture2D[] textures = new Texture2D[length];
				for (int i = 0; i < length; i++) textures[i] = Texture(f.Name + i);
				f.SetValue(gui, textures);
			}
		}
		// Must follow the loop, which creates this texture at width 64.
		gui.textureIdolEnergy.width = 200;

		GameObject soundsObject = Object("core_sounds", "Untagged", Vector3.zero, core.transform);
		AudioSource music = soundsObject.AddComponent<AudioSource>();
		// While the source is disabled, it reports isPlaying false.
		music.clip = new AudioClip { name = "music", length = 60 };
		music.enabled = false;
		sounds sounds = soundsObject.AddComponent<sounds>();
		// Each sound prefab holds a half-second clip.
		foreach (FieldInfo f in typeof(sounds).GetFields())
			if (f.FieldType == typeof(GameObject))
			{
				GameObject sound = Engine.Prefab(f.Name);
				sound.AddComponent<AudioSource>().clip = new AudioClip { name = f.Name, length = 0.5f };
				f.SetValue(sounds, sound);
			}
		// The heartbeat is one looping source in the scene that is switched on and off.
		sounds.heartSound = Object("heartSound", "Untagged", Vector3.zero, soundsObject.transform);
		sounds.heartSound.AddComponent<AudioSource>().enabled = false;

		totems totemsComponent = Object("core_totems", "Untagged", Vector3.zero, core.transform).AddComponent<totems>();
		totemsComponent.lu = totems;
		totemsComponent.ghost = new Material("ghost");
	}

	/// <summary>
	/// The GameObject constructor adds the object to the scene; the parent is set after the
	/// position, and Transform.parent keeps that position in world space.
	/// </summary>
	static GameObject Object(string name, string tag, Vector3 position, Transform parent)
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.position = position;
		if (parent != null) go.transform.parent = parent;
		return go;
	}

	/// <summary>Gives the object a renderer with its own blank material and, with a size, a box collider.</summary>
	static GameObject Visible(GameObject go, Vector3? collider)
	{
		// A material of its own, named after the object, so no two renderers share one.
		go.AddComponent<Renderer>().sharedMaterial = new Material(go.name);
		if (collider.HasValue) go.AddComponent<BoxCollider>().size = collider.Value;
		return go;
	}

	static Texture2D Texture(string name)
	{
		return new Texture2D(64, 64) { name = name };
	}
}

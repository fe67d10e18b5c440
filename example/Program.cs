// The example host: plays Unity's part for the project's scripts. It builds a scene's objects,
// attaches the scripts, sets their fields as Unity's inspector would, sends Unity's messages, feeds
// the input and prints what a player would see.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using OBREREN.GUI;
using UnityEngine;

const string usage = @"usage: dotnet run --project example -- SCENE ARGS...
  aim X Y Z              AimAlert at the origin facing +z, its target at (X, Y, Z)
  scores                 best score, stars and high-score table from PlayerPrefs.txt
  image FILE             loadimage on FILE's bytes
  gui [click X Y | type TEXT]...   a GUI asset holding one of each component
  level N [TAG]          the player with LevelN_Unlocker hit by an object tagged TAG
  menu [X Y]             the mission menu on the saved levels, clicked at (X, Y)";

// A FormatException from a bad number, an IndexOutOfRangeException from a missing argument or an
// IOException from an unreadable image file prints the message and the usage and exits with 1. Any
// other exception is not caught here.
try
{
	switch(args.Length > 0 ? args[0] : "")
	{
		case "aim": Aim(); break;
		case "scores": Scores(); break;
		case "image": Image(); break;
		case "gui": Gui(); break;
		case "level": Level(); break;
		case "menu": Menu(); break;
		// With no arguments the usage is help and the exit code is 0. An unknown scene name gives
		// 1.
		default: Console.WriteLine(usage); return args.Length == 0 ? 0 : 1;
	}
	return 0;
}
catch(Exception e) when(e is FormatException || e is IndexOutOfRangeException || e is IOException)
{
	Console.WriteLine(e.Message);
	Console.WriteLine(usage);
	return 1;
}

// Parsing with the invariant culture makes "1.5" read the same in any locale. An index past the
// last argument throws IndexOutOfRangeException, which the handler above catches.
float Number(int i) { return float.Parse(args[i], CultureInfo.InvariantCulture); }

// Unity runs code outside functions (Main) when the object loads, then Start.
void Load(GameObject go)
{
	go.SendMessage("Main");
	go.SendMessage("Start");
}

// The player's Transform keeps its default origin position and +z forward, so only the target's
// position varies. The one Update is the single frame printed.
void Aim()
{
	var target = new GameObject("Target");
	target.transform.position = new Vector3(Number(1), Number(2), Number(3));
	var player = new GameObject("Player");
	player.AddComponent<AimAlert>().target = target.transform;
	Console.WriteLine("Target at " + target.transform.position + "; frame 1:");
	Load(player);
	player.SendMessage("Update");
}

void Scores()
{
	var go = new GameObject("Scores");
	GUIText text = go.AddComponent<GUIText>();
	// All scripts share one GameObject, so the fields are assigned directly.
	// GetComponent<GUITexture> would return only the first of the three textures.
	GUITexture[] stars = { go.AddComponent<GUITexture>(), go.AddComponent<GUITexture>(), go.AddComponent<GUITexture>() };
	go.AddComponent<scoredummy>().guiScoreDisplay = text;
	starrating rating = go.AddComponent<starrating>();
	rating.one = stars[0];
	rating.two = stars[1];
	rating.three = stars[2];
	go.AddComponent<HighScoreTable>();
	// Main and then Start go to the components in the order they were added. So scoredummy runs
	// before starrating, and starrating before HighScoreTable, within each message.
	Load(go);
	Console.WriteLine(text.text);
	// A star prints "*" if its texture is still enabled after Start.
	Console.WriteLine("Stars: " + string.Join(" ", stars.Select(s => s.enabled ? "*" : "-")));
}

void Image()
{
	var go = new GameObject("Picture");
	// The Renderer must be on the object before Load, since Component.renderer looks it up with
	// GetComponent when it is called.
	Renderer renderer = go.AddComponent<Renderer>();
	go.AddComponent<loadimage>().imageTextAsset = new TextAsset { bytes = File.ReadAllBytes(args[1]) };
	Load(go);
	Texture texture = renderer.material.mainTexture;
	Console.WriteLine("Main texture: " + texture.width + " x " + texture.height);
}

void Gui()
{
	// This prints the editor menu entry for each type that carries a GUIBaseAttribute. Component
	// attributes go under "Add Component/", and every other entry is cast to GUIAssetAttribute and
	// goes under "Create/".
	foreach(Type t in typeof(GUIAsset).Assembly.GetTypes())
	{
		var entry = (GUIBaseAttribute)Attribute.GetCustomAttribute(t, typeof(GUIBaseAttribute));
		if(entry == null) continue;
		entry.type = t;
		string menu = entry is GUIComponentAttribute c ? "Add Component/" + c.group : "Create/" + ((GUIAssetAttribute)entry).group;
		Console.WriteLine(menu + "/" + entry.friendlyName + " (" + entry.type.Name + "): " + entry.description);
	}
	var asset = ScriptableObject.CreateInstance<GUIAsset>();
	asset.position = new Rect(10, 10, 320, 320);
	GUIComponent[] parts = { Make<GUIBox>(), Make<GUILabel>(), Make<GUIButton>(), Make<GUIToggle>(), Make<GUIToolbar>(),
		Make<GUISlider>(), Make<GUITextField>(), Make<GUIChangeColor>(), Make<GUIDrawTexture>() };
	((GUIChangeColor)parts[7]).color = new Color(1, 0.5f, 0.5f, 1);
	((GUIDrawTexture)parts[8]).image = new Texture2D(16, 16) { name = "blank" };
	// Controls are stacked down the asset, each starting where the previous one's height ends. For
	// example, a 21-high box puts the next control at y 21. Parts that are not GUIControls take no
	// room.
	float y = 0;
	foreach(GUIComponent part in parts)
	{
		if(part is GUIControl control)
		{
			control.position.y = y;
			y += control.position.height;
		}
		asset.Add(part);
	}
	var events = new System.Collections.Generic.List<Event>();
	// "click X Y" becomes a MouseDown and a MouseUp at one point, because buttons, toggles and
	// toolbars react on MouseUp while sliders and text fields react on MouseDown. "type TEXT"
	// becomes one KeyDown per character, and `++i` consumes TEXT.
	for(int i = 1; i < args.Length; i++)
	{
		if(args[i] == "click")
		{
			var point = new Vector2(Number(i + 1), Number(i + 2));
			events.Add(new Event { type = EventType.MouseDown, mousePosition = point });
			events.Add(new Event { type = EventType.MouseUp, mousePosition = point });
			i += 2;
		}
		else if(args[i] == "type") events.AddRange(args[++i].Select(ch => new Event { type = EventType.KeyDown, character = ch }));
		else throw new FormatException("Unknown event: " + args[i]);
	}
	// With no input, one Repaint pass still draws every part.
	if(events.Count == 0) events.Add(new Event { type = EventType.Repaint });
	foreach(Event e in events)
	{
		// Each OnGUI pass starts from Unity's GUI state.
		Event.current = e;
		GUI.color = Color.white;
		// Clearing drawn on every pass leaves only the last pass's lines to print after the loop.
		GUI.drawn.Clear();
		asset.OnGUI();
	}
	GUI.drawn.ForEach(Console.WriteLine);
	// Each control shows what it kept after the last pass. A click ends on MouseUp, so a button
	// that was hit shows "pressed True".
	foreach(GUIComponent part in asset)
		Console.WriteLine(part.name + ": " + (part switch
		{
			GUIButton b => "pressed " + b.pressed,
			GUIToggle t => "on " + t.on,
			GUIToolbar t => "selected " + t.selected,
			GUISlider s => "value " + s.value,
			GUITextField f => "text \"" + f.text + "\"",
			GUIChangeColor c => "color " + c.color,
			_ => "-"
		}));

	T Make<T>() where T : GUIComponent
	{
		T part = ScriptableObject.CreateInstance<T>();
		part.name = typeof(T).Name;
		// OnCreate runs before the part is placed or added, as the tests also do.
		part.OnCreate();
		return part;
	}
}

void Level()
{
	int n = int.Parse(args[1]);
	var player = new GameObject("Player");
	// Only missions 1 to 5 have an unlocker. Any other number throws FormatException, so the usage
	// is printed.
	Component unlocker = n switch
	{
		1 => player.AddComponent<Level1_Unlocker>(),
		2 => player.AddComponent<Level2_Unlocker>(),
		3 => player.AddComponent<Level3_Unlocker>(),
		4 => player.AddComponent<Level4_Unlocker>(),
		5 => player.AddComponent<Level5_Unlocker>(),
		_ => throw new FormatException("No mission " + n)
	};
	// Without TAG the other object is tagged "portal object", the tag the tests show saving the
	// mission.
	var other = new GameObject("Other") { tag = args.Length > 2 ? args[2] : "portal object" };
	Load(player);
	Console.WriteLine("Player hit by an object tagged \"" + other.tag + "\"");
	player.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
	// PlayerPrefs.txt stays in the working directory between runs, so the value may come from an
	// earlier run. "(none)" appears only if the key was never saved.
	Console.WriteLine("Saved SavedLevel" + n + ": " + PlayerPrefs.GetString("SavedLevel" + n, "(none)"));
}

void Menu()
{
	var camera = new GameObject("Main Camera") { tag = "MainCamera" };
	camera.AddComponent<Camera>();
	// The camera sits 10 units back and looks along +z. With orthographic size 5 on the 480-high
	// screen, one unit spans 48 pixels.
	camera.transform.position = new Vector3(0, 0, -10);
	var menu = new GameObject("Menu");
	MenuLevelLock menuLock = menu.AddComponent<MenuLevelLock>();
	var icons = new GUITexture[5, 2];
	var colliders = new GameObject[5];
	for(int i = 0; i < 5; i++)
	{
		int n = i + 1;
		icons[i, 0] = new GameObject("Level" + n + "Unlocked").AddComponent<GUITexture>();
		icons[i, 1] = new GameObject("Level" + n + "Locked").AddComponent<GUITexture>();
		colliders[i] = new GameObject("Level" + n + "Collider");
		colliders[i].AddComponent<Collider>();
		// Missions 1 to 5 stand at x -4, -2, 0, 2 and 4. On screen mission n's collider centres at
		// x 320 + 48(2n - 6): 128 for mission 1, 320 for mission 3, and 24 pixels either side.
		colliders[i].transform.position = new Vector3(2 * i - 4, 0, 0);
		// GetField(string) finds only public fields, so MenuLevelLock must expose public fields
		// named levelNUnlocked, levelNLocked and levelNCollider. Otherwise SetValue is called on
		// null.
		typeof(MenuLevelLock).GetField("level" + n + "Unlocked").SetValue(menuLock, icons[i, 0]);
		typeof(MenuLevelLock).GetField("level" + n + "Locked").SetValue(menuLock, icons[i, 1]);
		typeof(MenuLevelLock).GetField("level" + n + "Collider").SetValue(menuLock, colliders[i]);
	}
	Load(menu);
	// One Update after loading sets the icons and colliders from the saved levels printed below.
	menu.SendMessage("Update");
	for(int i = 0; i < 5; i++)
		Console.WriteLine("Mission " + (i + 1) + ": " + (icons[i, 0].enabled ? "unlocked" : "") + (icons[i, 1].enabled ? "locked" : "")
			+ " icon, collider " + (colliders[i].active ? "active" : "inactive"));
	if(args.Length < 3) return;
	Input.mousePosition = new Vector3(Number(1), Number(2), 0);
	// The left button counts as pressed for exactly one Update and is then released with -1.
	Input.mouseButtonDown = 0;
	menu.SendMessage("Update");
	Input.mouseButtonDown = -1;
	// loadedLevelName stays null unless the click's ray hit an active collider that loaded a
	// level.
	Console.WriteLine(Application.loadedLevelName == null ? "No level loaded" : "Loaded " + Application.loadedLevelName);
}

// The host's part of the engine, beside the stand-in in stubs/UnityEngine: it builds the levels
// from code, as the level files would have placed and wired them, and plays typed commands, one a
// line on standard input, as mouse and keyboard input through the player loop.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Plays each line of standard input as one command, in order, until input ends; Start runs
	/// first so that a level exists before the first command.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>
	/// Both builders are registered before loading, because Load calls the named builder at once,
	/// and a LoadLevel("main") is later looked up here at the end of a frame; calling Start again
	/// overwrites the same keys and rebuilds the title, destroying whatever level was loaded.
	/// </summary>
	public static void Start()
	{
		PlayerLoop.levels["title"] = BuildTitle;
		PlayerLoop.levels["main"] = BuildMain;
		PlayerLoop.Load("title");
	}

	/// <summary>
	/// The camera sits at the origin looking along +z, so Title at (0, 0, 5) is straight ahead, at
	/// screen point (400, 300); it is turned a quarter about y and handed the DInicial object.
	/// </summary>
	static void BuildTitle()
	{
		Camera();
		GameObject view = new GameObject("DInicial");
		GameObject title = Thing("Title", 0, 0, 5);
		title.transform.rotation = Quaternion.Euler(0, 90, 0);
		title.AddComponent<TitleRotate>().DInicial = view;
	}

	// The camera looks along +z from the origin at the living room; the bathroom is to its right, at x = 5.
	static void BuildMain()
	{
		// Made first, so in the level's first frame its Start runs before any other behaviour's,
		// since the player loop starts behaviours in the order their objects were made.
		new GameObject("GameManager").AddComponent<csVariablesGlobales>();
		GameObject camera = Camera();
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.transform.position = new Vector3(0, -1, 1);
		player.AddComponent<Player>();
		camera.AddComponent<Ratate90>().playerOtto = player.transform;
		camera.AddComponent<MousePickUp>().PersonajePrincipal = player;
		// Widened to 20 by 20 and thin, so its top face at y = -1.45 lies under the whole room for
		// rays to hit; every other thing keeps the unit box from Thing.
		Thing("Plane", 0, -1.5f, 5).GetComponent<BoxCollider>().size = new Vector3(20, 0.1f, 20);

		GameObject lampLight = new GameObject("LampLight");
		Thing("Lamp", -3, 1.5f, 5).AddComponent<Lamp>().itemLight = lampLight;
		// TV and RemoteControl are handed the same Light, so a change either makes to it shows on
		// the other; its range starts at 5 instead of the default 10.
		Light tvLight = new GameObject("TVLight").AddComponent<Light>();
		tvLight.range = 5;
		Thing("TV", 0, 1.5f, 5).AddComponent<TV>().itemLight = tvLight;
		Thing("RemoteControl", 2, -1, 5).AddComponent<RemoteControl>().itemLight = tvLight;
		Thing("Match", -3, 0, 5).AddComponent<Match>();
		Thing("Wrench", -1.5f, 0, 5).AddComponent<Wrench>();
		Thing("MicroWave", 1.5f, 0, 5).AddComponent<MicroWave>();
		Thing("KeyDungeon", 3, 0, 5).AddComponent<KeyDungeon>();
		Thing("Box", -2, -1, 5).AddComponent<MouseDrag>();
		GameObject candle = Thing("Candle", 3, 1.5f, 5);
		candle.AddComponent<Item>().tagname = "candleOff";
		candle.AddComponent<Halo>();
		candle.AddComponent<Animator>();

		GameObject bathSalt = new GameObject("BathSalt");
		bathSalt.transform.position = new Vector3(5, -1, -1.5f);
		// Both bathroom things start out of view: the shower has depth -1.5, behind the camera,
		// and the sink at depth 1.5 projects to x = 400 + 5 × 519.6 / 1.5 ≈ 2132, past the
		// 800-wide screen, so clicks on them are skipped until the view turns a quarter toward +x.
		Thing("Shower", 5, 0, -1.5f).AddComponent<Shower>().bathSalt = bathSalt;
		Thing("Lavatorio", 5, 0, 1.5f).AddComponent<Lavatorio>();

		GameObject inventory = new GameObject("Inventory");
		GameObject container = new GameObject("ItemContainer");
		container.AddComponent<Image>();
		container.transform.SetParent(inventory.transform, false);
		// The prefab row is never put under ItemContainer, so Row, which counts only the
		// container's children, never returns it, though it stays active in the scene.
		GameObject row = new GameObject("ItemRow");
		row.AddComponent<RectTransform>();
		row.AddComponent<ItemUI>();
		row.AddComponent<Animator>();
		GameObject rowImage = new GameObject("Image");
		rowImage.AddComponent<Image>();
		rowImage.transform.SetParent(row.transform, false);
		GUI gui = inventory.AddComponent<GUI>();
		gui.itemContainer = container;
		gui.itemPrefab = row;
		gui.itemWidth = 100;
		gui.itemHeight = 40;
		gui.itemSpacing = 10;
		// Missing art: a blank sprite named after its item in each sprite field.
		foreach (FieldInfo f in typeof(GUI).GetFields().Where(f => f.FieldType == typeof(Sprite)))
			f.SetValue(gui, new Sprite { name = f.Name.Replace("Sprite", "") });
	}

	/// <summary>
	/// Tagged MainCamera so that Camera.main finds it; it stays at the origin with identity
	/// rotation until a behaviour turns it.
	/// </summary>
	static GameObject Camera()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<UnityEngine.Camera>();
		return camera;
	}

	static GameObject Thing(string name, float x, float y, float z)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		thing.AddComponent<BoxCollider>();
		return thing;
	}

	/// <summary>
	/// First object in creation order with that name, or null; a destroyed object leaves the list
	/// at the end of its frame and is no longer found.
	/// </summary>
	public static GameObject Find(string name) { return PlayerLoop.objects.Find(o => o.name == name); }

	static T Find<T>() where T : Component
	{
		return PlayerLoop.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	/// <summary>
	/// The n-th child of the inventory container as an ItemUI; null when there is no GUI, or n is
	/// negative or past the last child.
	/// </summary>
	public static ItemUI Row(int n)
	{
		GUI gui = Find<GUI>();
		return gui == null ? null : gui.itemContainer.transform.Cast<Transform>().ElementAtOrDefault(n)?.GetComponent<ItemUI>();
	}

	public static void Run(string line)
	{
		// Runs of spaces collapse, so "click  Match" is two words; an empty line gives no words
		// and falls through to the skip message.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = w.Length > 0 ? w[0] : "", arg = w.Length > 1 ? w[1] : "";
		float number;
		// Only the last word is parsed, in invariant culture, so "drag Box 100" gives 100; "wait
		// 2.5" runs three frames, as the loop counts 0, 1 and 2 below 2.5.
		bool isNumber = float.TryParse(w.LastOrDefault(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		ItemUI row = int.TryParse(arg, out int n) ? Row(n) : null;
		// Aim moves the pointer before it checks the view, so a click on an object that exists but
		// is off screen is skipped yet leaves the pointer at its projected point.
		if ((command == "click" || command == "store") && w.Length == 2 && Aim(arg))
			Press(command == "click" ? 0 : 1);
		else if (command == "drag" && w.Length == 3 && isNumber && Aim(arg))
		{
			// The press frame picks the drag target by raycast at the aimed point; four frames
			// then move the pointer number / 4 to the right (25 pixels each for 100), and a last
			// frame releases, six frames in all.
			Input.held[0] = true;
			Frame();
			for (int i = 0; i < 4; i++)
			{
				Input.mousePosition.x += number / 4;
				Frame();
			}
			Input.held[0] = false;
			Frame();
		}
		else if (command == "drop" && w.Length == 1) Press(2);
		else if (command == "key" && w.Length == 2 && Enum.TryParse(arg, out KeyCode key))
		{
			// The key counts as down for one frame only, as EndFrame clears it.
			Input.keyDown = key;
			Frame();
		}
		else if (command == "scroll" && w.Length == 2 && isNumber)
		{
			Input.scrollWheel = number;
			Frame();
		}
		else if (command == "wait" && w.Length == 2 && isNumber)
			for (int i = 0; i < number; i++) Frame();
		else if (command == "add" && w.Length == 2 && Find<GUI>() != null)
		{
			Find<GUI>().addItemToInventory(arg);
			Frame();
		}
		else if (command == "row" && w.Length == 3 && row != null && (w[2] == "over" || w[2] == "out" || w[2] == "down"))
		{
			// Row handlers are called directly rather than found by a ray, so the row need not be
			// on screen.
			if (w[2] == "over") row.onMouseOver();
			else if (w[2] == "out") row.onMouseOut();
			else row.onMouseDown();
			Frame();
		}
		else if (command == "show" && w.Length == 1) Show();
		else Console.WriteLine("skipped, not a command or no such object in view: " + line);
	}

	// Puts the mouse on the object's screen point, if the object is there and in view.
	static bool Aim(string name)
	{
		GameObject target = Find(name);
		if (target == null) return false;
		Vector3 p = UnityEngine.Camera.main.WorldToScreenPoint(target.transform.position);
		Input.mousePosition = new Vector3(p.x, p.y, 0);
		// Match at (-3, 0, 5), with focal 300 / tan 30° ≈ 519.6, lands at x = 400 - 3 × 519.6 / 5
		// ≈ 88.2, y = 300, inside the 800 by 600 screen; a point behind the camera has z ≤ 0 and
		// fails.
		return p.z > 0 && p.x >= 0 && p.x <= UnityEngine.Camera.width && p.y >= 0 && p.y <= UnityEngine.Camera.height;
	}

	// The button is held for one frame and released the next.
	static void Press(int button)
	{
		Input.held[button] = true;
		Frame();
		Input.held[button] = false;
		Frame();
	}

	static void Frame() { PlayerLoop.Frame(); }

	static void Show()
	{
		Console.WriteLine("level " + PlayerLoop.level);
		foreach (FieldInfo f in typeof(csVariablesGlobales).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(null)))
			Console.WriteLine("flag " + f.Name);
		foreach (GameObject o in PlayerLoop.objects)
		{
			Vector3 f = o.transform.forward;
			// Yaw from 0 to 360: forward (1, 0, 0) gives 90, and (-1, 0, 0) gives -90 + 360 = 270.
			double y = (Math.Atan2(f.x, f.z) * 180 / Math.PI + 360) % 360;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} y {3:0.#}", o.name, o.activeSelf ? "active" : "inactive", o.transform.position, y));
			Light light = o.GetComponent<Light>();
			if (light != null) Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  light enabled {0} range {1:0.##}", light.enabled, light.range));
		}
		Console.WriteLine("field of view " + UnityEngine.Camera.main.fieldOfView.ToString(CultureInfo.InvariantCulture));
		Console.WriteLine("cursor visible " + Cursor.visible);
		if (csVariablesGlobales.ListaObjetos != null)
			Console.WriteLine("stored: " + string.Join(", ", csVariablesGlobales.ListaObjetos.Select(o => o.name)));
		// Stops at the first missing row; Row is called twice for each row listed.
		for (int i = 0; Row(i) != null; i++)
		{
			ItemUI item = Row(i);
			Console.WriteLine("row {0} {1} {2} sprite {3} animating {4}", i, item.tagname, item.GetComponent<RectTransform>().anchoredPosition,
				item.transform.FindChild("Image").GetComponent<Image>().sprite?.name, item.GetComponent<Animator>().enabled);
		}
		GameObject candle = Find("Candle");
		if (candle != null)
			Console.WriteLine("candle halo {0} animator {1}", candle.GetComponent<Halo>().enabled, candle.GetComponent<Animator>().enabled);
	}
}

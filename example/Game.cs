/*
 * The start: a console host that does the engine's part, building each scene's objects in code and
 * running the frames, and the player's part, feeding the commands read from standard input, one a
 * line (README.md lists them). Sprites, clips and materials are blank placeholders with a name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Game
{
	/// <summary>
	/// Build order: Load picks a builder by index, and indices 6 to 8, the three Level scenes, all
	/// get Track. LoadLevel by name matches these ignoring case.
	/// </summary>
	static readonly string[] Scenes = { "MainMenu", "levelSelect 1", "Truck Parking", "Credits", "CarSelect", "SceneSelect", "Level 1", "Level 2", "Level 3" };
	// The screen shows world x and y within these bounds: a click or touch reaches nothing beyond.
	const float ScreenX = 8, ScreenY = 5;
	static readonly AudioClip Click = new AudioClip { name = "click" };
	/// <summary>
	/// A behaviour enters awoken when its Awake is called and started when its Start is, so neither
	/// runs twice; objects rebuilt by a load are new instances and get both again.
	/// </summary>
	readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();

	public static void Main()
	{
		Game game = new Game();
		string line;
		while ((line = Console.ReadLine()) != null)
			game.Run(line);
	}

	// A fresh game: nothing saved or held, MainMenu loaded and its first frame run.
	public Game()
	{
		// Invariant culture makes float.TryParse read "axis Horizontal -0.5" with a dot, and keeps
		// the numbers Show prints independent of the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// These statics outlive one Game; resetting them lets the tests build a new Game per test
		// in one process.
		GameObject.scene.Clear();
		PlayerPrefs.saved.Clear();
		Input.axes.Clear();
		Time.timeScale = 1;
		Forever.Instance = null;
		Application.scenes = Scenes;
		// LoadLevel only records the request; the Frame after it builds MainMenu.
		Application.LoadLevel(0);
		Frame();
	}

	public void Run(string line)
	{
		// For "load levelSelect 1", rest is "levelSelect 1", keeping the scene name's space, and
		// second is "1", the third word.
		string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = word.Length < 2 ? "" : line.Trim().Substring(word[0].Length).Trim();
		string second = word.Length < 3 ? "" : word[2];
		int frames;
		float value;
		if (word.Length == 0)
			return;
		// A missing or off-screen click target prints its reason and runs no frame.
		GameObject target = word[0] == "click" ? OnScreen(rest) : null;
		if (word[0] == "click")
		{
			if (target == null)
				return;
			Input.mousePosition = target.transform.position;
			// Press and release fall in separate frames: GetMouseButtonDown is true only in the
			// first and GetMouseButtonUp only in the second, since Frame clears both at its end.
			Input.mouseDown = true;
			Frame();
			Input.mouseUp = true;
			Frame();
		}
		else if (word[0] == "touch" || word[0] == "untouch")
		{
			// If any named object is missing or off screen, the whole command is dropped with no
			// frame; each touch command replaces the list, and Frame empties it afterwards.
			Touch[] touches = new Touch[word.Length - 1];
			for (int i = 0; i < touches.Length; i++)
			{
				GameObject g = OnScreen(word[i + 1]);
				if (g == null)
					return;
				touches[i].position = new Vector2(g.transform.position.x, g.transform.position.y);
				touches[i].phase = word[0] == "touch" ? TouchPhase.Began : TouchPhase.Ended;
			}
			Input.touches = touches;
			Frame();
		}
		else if (word[0] == "key" && word.Length == 2)
		{
			Input.keyDown = word[1];
			Frame();
		}
		else if (word[0] == "axis" && float.TryParse(second, out value))
			Input.axes[word[1]] = value;
		else if ((word[0] == "hit" || word[0] == "enter") && word.Length == 3)
		{
			// The message goes from b to the scripts on a only: OnCollisionEnter gets a Collision
			// wrapping b, and OnTriggerEnter gets b's first collider, which is why enter requires
			// one.
			GameObject a = Find(word[1]), b = Find(second);
			if (a == null || b == null)
				return;
			if (word[0] == "enter" && b.GetComponent<Collider>() == null)
			{
				Console.WriteLine(second + " has no collider");
				return;
			}
			// Wake first, so a behaviour built during the last frame's Update has had Awake and
			// Start before the message.
			Wake();
			// Copied first, so a handler that adds components cannot disturb the loop.
			foreach (Component c in a.components.ToArray())
				if (c is MonoBehaviour)
					Call((MonoBehaviour)c, word[0] == "hit" ? "OnCollisionEnter" : "OnTriggerEnter", word[0] == "hit" ? new Collision(b) : b.GetComponent<Collider>());
			Frame();
		}
		else if (word[0] == "wait" && int.TryParse(rest, out frames))
			for (int i = 0; i < frames; i++)
				Frame();
		else if (word[0] == "load" && rest != "")
		{
			// An unknown name only logs an error; the frame then runs in the current scene.
			Application.LoadLevel(rest);
			Frame();
		}
		else if (word[0] == "pref" && word.Length >= 3)
		{
			// The value is everything after the key; whole-number text is saved as an int, and
			// anything else as a string, so "pref level 02" saves int 2, not "02".
			string saved = rest.Substring(word[1].Length).Trim();
			if (int.TryParse(saved, out frames))
				PlayerPrefs.SetInt(word[1], frames);
			else
				PlayerPrefs.SetString(word[1], saved);
		}
		else if (word[0] == "show")
			Show();
		else
			Console.WriteLine("unknown command: " + line);
	}

	// One frame: a scene asked for loads first, then Awake, Start and Update, as the engine calls them.
	void Frame()
	{
		// Loading first lets a request from the last frame take effect before any script runs, so
		// the new scene gets Awake, Start and its first Update in this frame.
		if (Application.requested >= 0)
			Load();
		List<MonoBehaviour> live = Wake();
		// The list predates every Update, so objects built during Update wait a frame;
		// activeInHierarchy is rechecked because an earlier Update may hide or destroy an object.
		foreach (MonoBehaviour b in live)
			if (b.enabled && b.gameObject.activeInHierarchy && started.Contains(b))
				Call(b, "Update");
		// Click, key and touch input lasts one frame; axis values stay until set again.
		Input.mouseDown = Input.mouseUp = false;
		Input.keyDown = null;
		Input.touches = new Touch[0];
	}

	// Awake, then Start, for the active behaviours that have not had them; returns those that live.
	List<MonoBehaviour> Wake()
	{
		// Awake reaches every behaviour on an active object, enabled or not, and Start reaches
		// only enabled ones. Live is read again because Awake may build, show or destroy objects.
		foreach (MonoBehaviour b in Live())
			if (b.gameObject.activeInHierarchy && awoken.Add(b))
				Call(b, "Awake");
		List<MonoBehaviour> live = Live();
		foreach (MonoBehaviour b in live)
			if (b.enabled && b.gameObject.activeInHierarchy && started.Add(b))
				Call(b, "Start");
		return live;
	}

	static List<MonoBehaviour> Live()
	{
		List<MonoBehaviour> live = new List<MonoBehaviour>();
		foreach (GameObject g in GameObject.scene)
			if (g.activeInHierarchy)
				foreach (Component c in g.components)
					if (c is MonoBehaviour)
						live.Add((MonoBehaviour)c);
		return live;
	}

	static void Call(MonoBehaviour b, string name, params object[] args)
	{
		// Looks the message up on the behaviour's own type, public or not; a script without it is
		// skipped.
		MethodInfo method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
			method.Invoke(b, args);
	}

	static GameObject Find(string name)
	{
		// Hidden objects are passed over, so a hidden button can be neither clicked nor touched.
		foreach (GameObject g in GameObject.scene)
			if (g.name == name && g.activeInHierarchy)
				return g;
		Console.WriteLine("no " + name + " in the scene");
		return null;
	}

	static GameObject OnScreen(string name)
	{
		GameObject g = Find(name);
		// Edges count as on screen: the pause button at (7, 4) is reachable, while RaceCar2, built
		// at x 30, is not.
		if (g != null && (Math.Abs(g.transform.position.x) > ScreenX || Math.Abs(g.transform.position.y) > ScreenY))
		{
			Console.WriteLine(name + " is off screen");
			return null;
		}
		return g;
	}

	void Show()
	{
		Console.WriteLine("scene " + Scenes[Application.loadedLevel] + " (" + Application.loadedLevel + ") fog " + RenderSettings.fog + " skybox " + (RenderSettings.skybox ? RenderSettings.skybox.name : "none") + " timeScale " + Time.timeScale);
		foreach (GameObject g in GameObject.scene)
		{
			if (!g.activeInHierarchy)
				continue;
			string line = g.name + " " + g.transform.position;
			Vector3 turn = g.transform.eulerAngles;
			if (turn.x != 0 || turn.y != 0 || turn.z != 0)
				line += " rot " + turn;
			foreach (Component c in g.components)
			{
				if (c is TextMesh mesh)
					line += " text \"" + mesh.text + "\" color " + mesh.color;
				if (c is GUIText label)
					line += " text \"" + label.text + "\"";
				if (c is SpriteRenderer sprite)
					line += " sprite " + (!sprite.enabled ? "off" : sprite.sprite ? sprite.sprite.name : "none");
				if (c is Light light)
					line += " light " + light.color;
				if (c is Collider collider && !collider.enabled)
					line += " collider off";
				if (c is WheelCollider wheel)
					line += " torque " + wheel.motorTorque + " steer " + wheel.steerAngle;
			}
			Console.WriteLine(line);
		}
		string saved = "saved";
		// Sorted by key, so the prefs print in key order.
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.saved)
			saved += " " + pref.Key + "=" + pref.Value;
		Console.WriteLine(saved);
	}

	// The engine's scene load: every object not kept goes, and the scene's objects are built.
	void Load()
	{
		int index = Application.requested;
		Application.requested = -1;
		// A copy is walked because Destroy removes objects from the scene list; objects marked by
		// DontDestroyOnLoad survive.
		foreach (GameObject g in GameObject.scene.ToArray())
			if (!g.keep)
				UnityEngine.Object.Destroy(g);
		Application.loadedLevel = index;
		// Render settings belong to a scene: each load sets them afresh.
		RenderSettings.fog = false;
		RenderSettings.skybox = null;
		Console.WriteLine("load " + Scenes[index]);
		if (index == 0)
			MainMenu();
		else if (index == 1)
			LevelMap();
		else if (index == 2)
			TruckParking();
		else if (index == 3)
			Credits();
		else if (index == 4)
			CarSelect();
		else if (index == 5)
			SceneSelect();
		else
			Track();
	}

	static void MainMenu()
	{
		Cam("camera", "MainCamera");
		// MainMenu is rebuilt on every return, each time with a new Forever; the tests expect only
		// one to remain.
		Obj("music").AddComponent<Forever>();
		menu start = Obj("menu").AddComponent<menu>();
		start.loading = Hidden(Obj("loading"));
		start.Exit = Hidden(Obj("Exit", 0, -2, 1));
		start.Yes = Hidden(Button("yes", -2, -2));
		start.No = Hidden(Button("no", 2, -2));
		start.clickSound = Click;
		Button("play", 0, 0);
		Button("more", -5, -4);
		Button("rate", 5, -4);
	}

	static void LevelMap()
	{
		Cam("camera", "MainCamera");
		GameObject map = Obj("map");
		LevelSelection select = map.AddComponent<LevelSelection>();
		StarsCheck stars = map.AddComponent<StarsCheck>();
		select.levels = Obj("levels");
		select.levelback = Obj("levelback", 0, 0, 1);
		select.st = stars.st = Obj("st");
		select.loc = Art("loc");
		Sprite grey = Art("star");
		// Example: i = 12 is on page 1 at x = 13.3 + 4 − 4 = 13.3, top row; i = 7 is on page 0 at
		// x 0, bottom row.
		for (int i = 0; i < 30; i++)
		{
			// Ten levels a page in two rows of five; the pages lie one slide apart.
			float x = i / 10 * 13.3f + i % 5 * 2 - 4, y = i % 10 < 5 ? 2 : -2;
			GameObject level = Button((i + 1).ToString("00"), x, y, 0, select.levels);
			// Every level starts unclickable; the tests expect the colliders of open levels to be
			// switched on.
			level.GetComponent<BoxCollider>().enabled = false;
			level.AddComponent<SpriteRenderer>().sprite = select.loc;
			// Three stars per level, all under st, so level n owns st's children 3n−3 to 3n−1.
			for (int k = -1; k <= 1; k++)
				Obj("star", x + k * 0.5f, y - 1, 0, select.st).AddComponent<SpriteRenderer>().sprite = grey;
		}
		select.next = Button("next", 7, -4);
		select.back = Button("reverse", -7, -4);
		select.loading = Obj("loading");
		select.clickSound = Click;
		stars.goldstar = Art("goldstar");
	}

	static void TruckParking()
	{
		Camera test = Cam("camera", "MainCamera");
		GameObject truck = Obj("truck");
		truck.tag = "truck";
		park parking = truck.AddComponent<park>();
		Wheels(truck.AddComponent<CarController>());
		Obj("rear", 0, 0, -3, truck).AddComponent<BACKHITT>();
		levelactive setup = Obj("levelactive").AddComponent<levelactive>();
		setup.truck = parking.truck = truck;
		setup.light = parking.light = Obj("light");
		setup.forestskybox = new Material { name = "forestskybox" };
		for (int i = 1; i <= 30; i++)
		{
			GameObject level = Hidden(Obj("Level" + i));
			// GetField finds public fields by name, so both scripts need public fields Level1 to
			// Level30; all thirty start hidden.
			typeof(park).GetField("Level" + i).SetValue(parking, level);
			typeof(levelactive).GetField("Level" + i).SetValue(setup, level);
		}
		parking.end = Obj("end").AddComponent<Light>();
		parking.test = test;
		parking.com = Obj("com");
		parking.timetext = Obj("timetext", 0, 4.5f).AddComponent<TextMesh>();
		parking.Scenebg = Hidden(Obj("Scenebg", 0, 0, 2));
		parking.Crached = Hidden(Obj("Crached", 0, 0, 1));
		parking.Levelup = Hidden(Obj("Levelup", 0, 0, 1));
		parking.Timeup = Hidden(Obj("Timeup", 0, 0, 1));
		parking.pause = Hidden(Obj("pausepanel", 0, 0, 1));
		parking.pausebtn = Button("pause", 7, 4);
		parking.Resume = Hidden(Button("resume", -4, 3));
		parking.Menubtn = Hidden(Button("menu", -2, 3));
		parking.Retry = Hidden(Button("retey", 0, 3));
		parking.Next = Hidden(Button("next", 2, 3));
		// p1 and the huddles-tagged obstacle are what "hit truck p1" and "hit truck obstacle"
		// name.
		Obj("p1", 0, 0, 30);
		Obj("obstacle", 0, 0, 20).tag = "huddles";
		TouchButtons();
	}

	static void Credits()
	{
		Cam("camera", "MainCamera");
		cradits credits = Obj("credits").AddComponent<cradits>();
		credits.cradit = Obj("cradit", 0, 10).transform;
		credits.team = Obj("team", 0, -8).transform;
		credits.title = Obj("title", -20, 2).transform;
		credits.names = Obj("names", 20, -2).transform;
		Button("cros", 7, 4);
	}

	static void CarSelect()
	{
		LevelCar shop = Obj("carshop").AddComponent<LevelCar>();
		// The main camera sees the buttons; the cars behind it only the second camera sees.
		shop.main = Cam("camera", "MainCamera");
		shop.main.transform.position = new Vector3(0, 0, -3);
		shop.secend = Cam("camera2", "testCamera");
		// Only RaceCar1 starts on screen; RaceCar2 and RaceCar3 are out of click range until
		// moved.
		shop.car1 = Button("RaceCar1", 3.41821f, 0.6064849f, -4.235441f);
		shop.car2 = Button("RaceCar2", 30, 0.6064849f, -4.235441f);
		shop.car3 = Button("RaceCar3", 40, 0.6064849f, -4.235441f);
		shop.Price1 = Obj("Price1", 3.4f, -2);
		shop.Price2 = Obj("Price2", 3.4f, -2);
		shop.Price3 = Obj("Price3", 3.4f, -2);
		shop.lock2 = Hidden(Obj("lock2", 3.4f, 0.6f, -5));
		shop.lock3 = Hidden(Obj("lock3", 3.4f, 0.6f, -5));
		shop.cointext = Obj("coins", -7, 4.5f).AddComponent<GUIText>();
		shop.loading = Obj("loading");
		shop.clickSound = Click;
		Button("left", -7, -3);
		Button("right", 7, -3);
	}

	static void SceneSelect()
	{
		Cam("camera", "MainCamera");
		Cam("camera2", "testCamera");
		SceneSclect shop = Obj("trackshop").AddComponent<SceneSclect>();
		// Each track starts off screen and its slide brings it into view.
		shop.Scene1 = Button("1", -11, 0).transform;
		shop.Scene2 = Button("2", 0, -6.8f).transform;
		shop.Scene3 = Button("3", 11, 0).transform;
		// Each lock is a child of its track, one unit nearer the camera, so it moves with it.
		shop.lock2 = Hidden(Obj("lock2", 0, 0, -1, shop.Scene2.gameObject));
		shop.lock3 = Hidden(Obj("lock3", 0, 0, -1, shop.Scene3.gameObject));
		shop.cointext = Obj("coins", -7, 4.5f).AddComponent<GUIText>();
		shop.loading = Obj("loading");
	}

	static void Track()
	{
		Cam("camera", "MainCamera");
		Cam("camera2", "testCamera");
		carActive chosen = Obj("cars").AddComponent<carActive>();
		GUIText label = Obj("coins", -7, 4.5f).AddComponent<GUIText>();
		GameObject[] car = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			car[i] = Hidden(Obj("car" + (i + 1)));
			Wheels(car[i].AddComponent<CarController>());
			car[i].AddComponent<coinscolect>().CoinText = label;
		}
		chosen.car1 = car[0];
		chosen.car2 = car[1];
		chosen.car3 = car[2];
		for (int i = 1; i <= 3; i++)
			Button("coin" + i, 0, 0, 10 * i).tag = "coin";
		progressbar bar = Obj("progressbar").AddComponent<progressbar>();
		for (int i = 0; i < 30; i++)
		{
			// bar01 to bar30 run left to right, half a unit apart, from x −7.25 to 7.25.
			bar.grayback[i] = Obj("bar" + (i + 1).ToString("00"), i * 0.5f - 7.25f, 4.5f);
			bar.grayback[i].AddComponent<SpriteRenderer>();
		}
		bar.red = Art("red");
		bar.yellow = Art("yellow");
		bar.green = Art("green");
		bar.gray = Art("gray");
		TouchButtons();
	}

	// A parent's children are placed from its own spot.
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		// The parent is set first, and then the numbers become offsets from it: rear at (0, 0, −3)
		// under a truck at z 5 stands at z 2.
		g.transform.parent = parent != null ? parent.transform : null;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Button(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		GameObject g = Obj(name, x, y, z, parent);
		// A default 1×1×1 box, so a click ray hits it within half a unit of its centre in x and y.
		g.AddComponent<BoxCollider>();
		return g;
	}

	static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	// The second camera stands further back, so that what follows it shows which one it follows.
	static Camera Cam(string name, string tag)
	{
		// The click ray starts at the camera's z and reaches only colliders at that z or beyond.
		GameObject g = Obj(name, 0, 0, tag == "MainCamera" ? -10 : -12);
		g.tag = tag;
		return g.AddComponent<Camera>();
	}

	static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}

	static void Wheels(CarController car)
	{
		car.wheelFL = Obj("wheelFL", -1, 0, 1.5f, car.gameObject).AddComponent<WheelCollider>();
		car.wheelFR = Obj("wheelFR", 1, 0, 1.5f, car.gameObject).AddComponent<WheelCollider>();
		car.wheelRL = Obj("wheelRL", -1, 0, -1.5f, car.gameObject).AddComponent<WheelCollider>();
		car.wheelRR = Obj("wheelRR", 1, 0, -1.5f, car.gameObject).AddComponent<WheelCollider>();
	}

	static void TouchButtons()
	{
		Button("move", 6, -4);
		Button("back", -6, -4);
	}
}

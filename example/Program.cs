// Plays Unity's part for the game in src/ on the engine stand-in of stubs/: builds the scenes of
// ../shared/scenes.md, wires each script's fields by name, runs the frames and turns typed commands
// into button presses and trigger enters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Fifteen level buttons in level order. LevelSelect turns index i into the need !lock(i+1), so
	/// InLevelOne needs nothing and InLevelThree needs lock3 hidden. Click looks each name up by
	/// reflection, so the spelling must stay as it is.
	/// </summary>
	static readonly string[] levelButtons = { "InLevelOne", "InLevelTwo", "InLevelThree", "InLevelFour", "InLevelFive",
		"InLevelSix", "InLevelSeven", "InLevelEight", "InLevelNine", "InLevelTen", "InLeveleleven", "InLeveltwelve",
		"InLevelThirteen", "InLevelfourteen", "InLevelfifteen" };

	/// <summary>The loaded scene's buttons, each with the objects that must be shown (name), hidden
	/// (!name) or one of them shown (a|b) to press it.</summary>
	static Dictionary<string, string> buttons;

	/// <summary>
	/// Loads scene 0 and runs one frame so that its scripts start before any command. The loop ends
	/// at end of input, on quit, or once Application.Quit has set Player.quit.
	/// </summary>
	public static void Main()
	{
		AddScenes();
		Player.Start();
		Player.Frame();
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			var words = line.Trim().Split(' ', 2);
			var argument = words.Length > 1 ? words[1].Trim() : "";
			// A wait becomes whole frames of Player.step: wait 6.1 gives 6.1 / 0.02, rounded to
			// 305 frames, and wait 0 runs none. A number that does not parse falls through to the
			// usage line.
			if (words[0] == "wait" && double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
				for (var frames = (int)Math.Round(seconds / Player.step); frames > 0 && !Player.quit; frames--)
					Player.Frame();
			else if (words[0] == "click")
				Click(argument);
			else if (words[0] == "enter")
				Enter(argument);
			else if (words[0] == "show")
				Show();
			else if (words[0] == "quit")
				break;
			else
				Console.WriteLine("commands: wait S, click NAME, enter NAME, show, quit");
		}
	}

	/// <summary>
	/// Build order fixes the indexes that LoadLevel(int) uses: 0 is MainMenu, 1 is LevelSelect, and
	/// 2 to 16 are Level1 to Level15, all made by Level.
	/// </summary>
	public static void AddScenes()
	{
		Player.AddScene("MainMenu", MainMenu);
		Player.AddScene("LevelSelect", LevelSelect);
		for (var level = 1; level <= 15; level++)
			Player.AddScene("Level" + level, Level);
	}

	static void MainMenu()
	{
		Script<mainmenu>().loadtime = 6;
		// Runs after all scripts exist, so every unset field has an object by then. Each name
		// listed must be an object of the scene, or Find returns null.
		Wire("modepanel carSelecPanel yesnopanel declinepanel car1 car2 car3 bar1 bar2 bar3",
			"car1selectbutton car2selectbutton car3selectbutton car1lock car2lock");
		// Click reads these needs: gari2, for example, is pressed only while carSelecPanel and
		// car2selectbutton are shown and car1lock is hidden.
		buttons = new Dictionary<string, string>
		{
			["accept"] = "policypanel !declinepanel", ["decline"] = "policypanel !declinepanel", ["link"] = "policypanel !declinepanel",
			["ok"] = "declinepanel",
			["onplay"] = "mainpanel !policypanel !yesnopanel", ["onmoregames"] = "mainpanel !policypanel !yesnopanel",
			["onrateus"] = "mainpanel !policypanel !yesnopanel", ["onexit"] = "mainpanel !policypanel !yesnopanel",
			["yes"] = "yesnopanel", ["no"] = "yesnopanel",
			["onright"] = "carSelecPanel", ["onback"] = "carSelecPanel",
			["gari1"] = "carSelecPanel car1selectbutton",
			["gari2"] = "carSelecPanel car2selectbutton !car1lock",
			["gari3"] = "carSelecPanel car3selectbutton !car2lock",
			["ControllerOptions"] = "modepanel",
			["SteerringControl"] = "modepanel steeringControlBtn",
			["ButtonControl"] = "modepanel buttonsControlBtn",
			["tileControl"] = "modepanel tiltControlBtn",
		};
	}

	static void LevelSelect()
	{
		Script<Levelmanager>();
		Wire();
		// InLevelOne gets an empty need, which is always met, and InLevelTwo gets !lock2.
		buttons = levelButtons.Select((button, index) => (button, index)).ToDictionary(b => b.button, b => b.index == 0 ? "" : "!lock" + (b.index + 1));
	}

	static void Level()
	{
		Script<GUImanager>();
		var cars = new[] { "playerCar", "playerCar1", "playerCar2" }.Select(name =>
		{
			// Enter looks for a shown object tagged Player and passes it this Collider.
			var car = new GameObject(name) { tag = "Player" };
			car.AddComponent<Collider>();
			car.AddComponent<RCCCarControllerV2>();
			return car;
		}).ToArray();
		var switchcars = Script<Switchcars>();
		(switchcars.car1, switchcars.car2, switchcars.car3) = (cars[0], cars[1], cars[2]);
		var timer = Script<timescript>();
		timer.gametime = 90;
		timer.timertext = new GameObject("timertext").AddComponent<Text>();
		Script<complete>("finish").gameObject.AddComponent<Collider>();
		Script<coinscomplete>().x = 3;
		for (var number = 1; number <= 3; number++)
		{
			var coin = Script<coins>("coin" + number);
			coin.cube = coin.gameObject;
			coin.gameObject.AddComponent<Collider>();
		}
		var traffic = Script<TrafficControl>("traffic");
		// The four corners of a 40 by 40 square, made as waypoint1 to waypoint4; the nested
		// initializer sets position on the get-only transform.
		traffic.wayPoints = new[] { new Vector3(0, 0, 0), new Vector3(40, 0, 0), new Vector3(40, 0, 40), new Vector3(0, 0, 40) }
			.Select((position, index) => new GameObject("waypoint" + (index + 1)) { transform = { position = position } }).ToArray();
		traffic.movingSpeed = 10;
		Script<WheelRotator>("wheel");
		// With these hidden, pause is the only level button whose need is met at first.
		Wire("completepanel failpanel pausepanel");
		buttons = new Dictionary<string, string>
		{
			["pause"] = "!pausepanel !completepanel !failpanel",
			["resume"] = "pausepanel",
			["restart"] = "pausepanel|completepanel|failpanel",
			["mainmenu"] = "pausepanel|completepanel|failpanel",
			["next"] = "completepanel",
		};
	}

	static GameObject Find(string name) => Player.objects.Find(o => o.name == name);

	static T Script<T>(string objectName = null) where T : MonoBehaviour, new() => new GameObject(objectName ?? typeof(T).Name).AddComponent<T>();

	/// <summary>Gives each script's empty GameObject fields the object of that name, made blank where
	/// the scene has none, then hides the objects named.</summary>
	static void Wire(params string[] hidden)
	{
		// ToList takes a copy because making a GameObject below adds to Player.objects. Only each
		// object's first MonoBehaviour is looked at, and fields already set, such as the cars, are
		// kept.
		foreach (var script in Player.objects.ToList().Select(o => o.GetComponent<MonoBehaviour>()).Where(s => s != null))
			foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
					field.SetValue(script, Find(field.Name) ?? new GameObject(field.Name));
		foreach (var name in string.Join(" ", hidden).Split(' ', StringSplitOptions.RemoveEmptyEntries))
			Find(name).SetActive(false);
	}

	/// <summary>
	/// False both for a hidden object and for one the scene lacks.
	/// </summary>
	static bool Shown(string name) => Find(name)?.activeSelf == true;

	static void Click(string name)
	{
		// Checks refusals in order: unknown button, loading panel shown, unmet needs. Every
		// space-separated need must hold, where !x wants x hidden and a|b wants a or b shown; an
		// empty need list is always met.
		var refusal = !buttons.TryGetValue(name, out var needs) ? $"this scene has no button {name}"
			: Shown("loadingpanel") ? "the loading panel covers the buttons"
			: !needs.Split(' ', StringSplitOptions.RemoveEmptyEntries).All(need => need[0] == '!' ? !Shown(need[1..]) : need.Split('|').Any(Shown))
				? $"{name} needs {needs}"
			: null;
		if (refusal != null)
		{
			Console.WriteLine("refused: " + refusal);
			return;
		}
		// Calls the public method named after the button on the first script, in creation order,
		// that has one. The frame after it runs what it started, its due Invokes and any scene
		// load it asked for.
		var script = Player.objects.Select(o => o.GetComponent<MonoBehaviour>()).First(s => s?.GetType().GetMethod(name) != null);
		script.GetType().GetMethod(name).Invoke(script, null);
		Player.Frame();
	}

	static void Enter(string name)
	{
		var car = Player.objects.Find(o => o.tag == "Player" && o.activeSelf);
		if (!Shown(name) || car == null)
		{
			Console.WriteLine("refused: " + (car == null ? "no Player car is shown" : name + " is not shown"));
			return;
		}
		var script = Find(name).GetComponent<MonoBehaviour>();
		// Passes the car's Collider. Without a script or a public OnTriggerEnter nothing is
		// called, but a frame still runs.
		script?.GetType().GetMethod("OnTriggerEnter")?.Invoke(script, new object[] { car.GetComponent<Collider>() });
		Player.Frame();
	}

	static void Show()
	{
		Console.WriteLine($"scene {Application.loadedLevel} {Application.loadedLevelName}");
		foreach (var o in Player.objects.Where(o => o.activeSelf))
		{
			var text = o.GetComponent<Text>();
			var car = o.GetComponent<RCCCarControllerV2>();
			// Position and rotation print only when x, y or z is not 0, so the identity rotation,
			// which differs only in w, prints nothing.
			var (position, rotation) = (o.transform.position, o.transform.rotation);
			Console.WriteLine("  " + o.name
				+ (text != null ? " text " + text.text : "")
				+ (car != null ? $" useAccelerometerForSteer {car.useAccelerometerForSteer} steeringWheelControl {car.steeringWheelControl}" : "")
				+ (position.x != 0 || position.y != 0 || position.z != 0 ? " position " + position : "")
				+ (rotation.x != 0 || rotation.y != 0 || rotation.z != 0 ? " rotation " + rotation : ""));
		}
	}
}

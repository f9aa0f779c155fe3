// The start: does the engine's part. Builds the three scenes that the scripts load by index,
// turns each typed line into a button press, a key, an aim or a wait, and shows the screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Tracks the hunt scene's Controlls between commands and maps each typed command to messages, keys
/// or waits, one frame of 0.1 seconds at a time.
/// </summary>
public class Game
{
	/// <summary>
	/// A wait runs Math.Round(seconds / frame) frames, so "wait 2.5" runs 25; every other accepted
	/// command runs one frame, and aim runs none.
	/// </summary>
	const float frame = 0.1f;
	/// <summary>
	/// Indexed by Application.loadedLevel, in the same order as the scene builders set in the
	/// constructor.
	/// </summary>
	static readonly string[] levels = { "main menu", "level selection", "hunt" };

	// the buttons, with the object that shows them where the scripts hide it
	static readonly Dictionary<string, string> buttons = new Dictionary<string, string> {
		{ "Play", null }, { "modeselect", null }, { "Rateus", null }, { "morefun", null }, { "MoreFun", null }, { "nobtn", null }, { "yesbtn", null },
		{ "loadlevel", null }, { "loadlevel1", null }, { "loadlevel2", null }, { "loadlevel3", null }, { "loadlevel4", null },
		{ "loadlevel5", null }, { "loadlevel6", null }, { "loadlevel7", null }, { "loadlevel8", null }, { "loadlevel9", null }, { "back", null },
		{ "shoot", "tk2dcam1" }, { "Zoom", "tk2dcam1" }, { "gamepause", "tk2dcam1" }, { "gamersume", "Rsume" },
		{ "gamerestart", "Replay" }, { "nextlevel", "nextLevel" }, { "Menu", null },
	};

	/// <summary>
	/// Replaced each time the hunt scene is built; it still points at the old scene's objects after
	/// another level loads, so aim checks loadedLevel first.
	/// </summary>
	Controlls hunt;

	public static void Main()
	{
		Game game = new Game();
		Console.Write(game.Screen());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.Write(game.Type(line));
	}

	public Game()
	{
		// This order fixes the indexes the scripts pass to Application.LoadLevel: 0 main menu, 1
		// level selection, 2 hunt.
		Engine.scenes = new Action[] { MainMenu, LevelSelection, Hunt };
		Engine.quit = false;
		// LoadLevel only records the index; the frame after it builds the scene and runs each
		// script's Start and first Update, so the menu is ready when the constructor returns.
		Application.LoadLevel(0);
		Engine.Frame(frame);
	}

	// what the game prints for the line, then the screen
	public string Type(string line)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// Everything the scripts print during this line, such as ad and OpenURL lines, is caught
		// here and returned ahead of the screen.
		Console.SetOut(output);
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A blank line gives the word "", which matches nothing and ends in the error line; so
		// does a wait with an unparsable number.
		string word = words.FirstOrDefault() ?? "";
		string arg = words.Length > 1 ? words[1] : "";
		float seconds;
		int index;
		KeyCode key;
		if (word == "wait" && float.TryParse(arg, out seconds))
			for (int i = 0; i < Math.Round(seconds / frame); i++)
				Engine.Frame(frame);
		else if (word == "key" && Enum.TryParse(arg, out key))
		{
			// The key is held for exactly one frame, so Input.GetKey sees it only in that frame's
			// Update.
			Engine.keys.Add(key);
			Engine.Frame(frame);
			Engine.keys.Clear();
		}
		else if (word == "aim" && Application.loadedLevel == 2)
			hunt.GetComponent<GunHanddle>().target = int.TryParse(arg, out index) && index >= 1 && index <= hunt.chicken.Length ? hunt.chicken[index - 1] : null;
		else if (buttons.ContainsKey(word) && (buttons[word] == null || GameObject.Find(buttons[word]) != null))
		{
			// The word goes as a message to every active object, not one button; the list is
			// copied first because handlers that create objects add to Engine.scene.
			foreach (GameObject o in Engine.scene.Where(o => o.activeSelf).ToList())
				o.SendMessage(word);
			Engine.Frame(frame);
		}
		else
			Console.WriteLine("no such button or command on screen: " + line);
		Console.SetOut(console);
		return output + Screen();
	}

	public string Screen()
	{
		List<GameObject> shown = Engine.scene.Where(o => o.activeSelf).ToList();
		// The hunt header adds the current level, giving "[hunt, level 3" before the HUD texts.
		string level = levels[Application.loadedLevel] + (Application.loadedLevel == 2 ? ", level " + GameManager.Instance.gamelevel : "");
		// Each active object with a text mesh adds " | name text" in scene order, such as " |
		// Timer 180".
		string hud = string.Concat(shown.Where(o => o.GetComponent<tk2dTextMesh>() != null).Select(o => " | " + o.name + " " + o.GetComponent<tk2dTextMesh>().text));
		// Every active object is listed as name(x,y); inactive ones are left out, which is how a
		// test tells what is on screen.
		return "[" + level + hud + "]\n" + string.Join(" ", shown.Select(o => o.name + "(" + o.transform.localPosition.x + "," + o.transform.localPosition.y + ")")) + "\n";
	}

	static GameObject At(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	void MainMenu()
	{
		GameObject menu = new GameObject("MainMenu");
		menu.AddComponent<MainMenu>();
		menu.AddComponent<LockInApps>();
		At("Mode", 0, 10);
		At("ExitDialog", 13, 0);
	}

	void LevelSelection()
	{
		SelectioScript selection = new GameObject("LevelSelection").AddComponent<SelectioScript>();
		selection.pleaswait = new GameObject("pleaswait");
		for (int i = 1; i <= 10; i++)
			new GameObject("lock" + i);
	}

	void Hunt()
	{
		GameObject o = new GameObject("Hunt");
		hunt = o.AddComponent<Controlls>();
		o.AddComponent<GunHanddle>();
		// Each public GameObject field declared on Controlls itself gets a new object named after
		// the field; array fields such as chicken and story are filled below.
		foreach (FieldInfo field in typeof(Controlls).GetFields().Where(f => f.DeclaringType == typeof(Controlls) && f.FieldType == typeof(GameObject)))
			field.SetValue(hunt, new GameObject(field.Name));
		hunt.Player.AddComponent<FPSInputControllerMobile>();
		// The dialog starts off screen at x 15.55 and is seen at 0 while a pause, win or loss
		// dialog is open.
		hunt.dilogbox.transform.localPosition = new Vector3(15.55f, 0, 0);
		// the dialog's contents show when it opens
		foreach (GameObject inDialog in new[] { hunt.Gameovertext, hunt.nextleveltext, hunt.pauseleveltext, hunt.nextLevel, hunt.Rsume, hunt.Replay })
			inDialog.SetActive(false);
		// Eleven chickens named chicken1 to chicken11, each hidden and holding a Chicken script to
		// receive Hit.
		hunt.chicken = Enumerable.Range(1, 11).Select(i => new GameObject("chicken" + i)).ToArray();
		foreach (GameObject chicken in hunt.chicken)
		{
			chicken.AddComponent<Chicken>();
			chicken.SetActive(false);
		}
		// Ten story objects, all at (10,0) when the scene is built.
		hunt.story = Enumerable.Range(1, 10).Select(i => At("story" + i, 10, 0)).ToArray();
		foreach (string name in new[] { "Timer", "Total", "TotalKill" })
			new GameObject(name).AddComponent<tk2dTextMesh>();
	}
}

/*
 * Registers every scene, loads MenuScene and then runs one standard-input command per line until
 * input ends or Engine.quit is set. Run maps a line's first word onto the engine: frames steps
 * frames, and tilt, key, tap and touch set input for the next steps. Press fires a button's click
 * listeners, and show prints the live scene's state.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part that Unity does on the phone. It builds the scenes, loads
/// MenuScene and plays it from commands read from standard input, printing what the phone shows.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.Load("MenuScene");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Parses with the invariant culture, so "0.5" means one half whatever the machine's
		// locale; a missing word throws IndexOutOfRangeException.
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		// A blank line gives no words, so FirstOrDefault is null and the null case skips it.
		switch (words.FirstOrDefault())
		{
			case "frames":
				for (int i = int.Parse(words[1]); i > 0 && !Engine.quit; i--) Engine.Step();
				break;
			case "tilt":
				Engine.tilt = Number(1);
				break;
			case "key":
				Engine.Key(Enum.Parse<KeyCode>(words[1]));
				break;
			case "tap":
				Engine.Tap(Number(1), Number(2));
				break;
			case "press":
				var button = GameObject.Find(words[1])?.GetComponent<Button>();
				if (button == null) Console.WriteLine("no button " + words[1]);
				else if (button.interactable) button.onClick.Invoke();
				break;
			case "touch":
				// Reads x y pairs after the word: "touch 10 20 30 40" has 5 words, 5 / 2 = 2
				// touches, and "touch" alone releases all of them.
				Engine.touches = Enumerable.Range(0, words.Length / 2)
					.Select(i => new Vector2(Number(1 + 2 * i), Number(2 + 2 * i))).ToArray();
				break;
			case "show":
				Show();
				break;
			case null:
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	static void Show()
	{
		Console.WriteLine($"scene {Engine.scene}, time {Time.time:0.00}, timeScale {Time.timeScale}, sound {(AudioListener.pause ? "paused" : "on")}");
		foreach (var text in Engine.Find<Text>()) Console.WriteLine($"text {text.gameObject.name}: {text.text}");
		foreach (var button in Engine.Find<Button>()) Console.WriteLine($"button {button.gameObject.name}: {(button.interactable ? "on" : "off")}");
		foreach (var bar in Engine.Find<Image>()) Console.WriteLine($"fuel bar: {bar.fillAmount:0.00}");
		foreach (var hearts in Engine.Find<GUITexture>()) Console.WriteLine($"hearts: {hearts.texture?.name}");
		Console.WriteLine("gui buttons: " + string.Join(", ", Engine.drawn));
		var player = GameObject.FindWithTag("Player");
		if (player != null) Console.WriteLine($"player {player.transform.position}, rotation {Angle(player.transform.rotation):0.0}");
		Console.WriteLine($"traffic {Engine.Find<CarEnemy>().Count() + Engine.Find<CarEnemyLevelTwo>().Count()}, fuel tanks {Engine.Find<FuelTank>().Count()}");
		var camera = Camera.main;
		Console.WriteLine($"camera {camera.transform.position}, size {camera.orthographicSize:0.00}, rotation {Angle(camera.transform.rotation):0.0}");
		Console.WriteLine("banner " + AdMobAndroid.banner);
	}

	/// <summary>
	/// For a turn about z only, q.z = sin(a/2) and q.w = cos(a/2), so twice the atan2 gives a;
	/// Euler(0, 0, -90) has z = -0.707 and w = 0.707 and prints -90.
	/// </summary>
	static double Angle(Quaternion q) => 2 * Math.Atan2(q.z, q.w) * 180 / Math.PI;
}

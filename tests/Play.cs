using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine is one static world, as Unity's is: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene from example/'s table and plays it with the program's commands.</summary>
public abstract class Play
{
	readonly StringWriter phone = new StringWriter();

	protected Play()
	{
		Console.SetOut(phone);
		Scenes.Register();
		Time.timeScale = 1;
		AudioListener.pause = false;
		Engine.quit = false;
		Engine.tilt = 0;
		PlayerPrefs.DeleteKey("Level");
	}

	protected string Phone => phone.ToString();

	protected static void Load(string scene, params string[] commands)
	{
		Engine.Load(scene);
		Run(commands);
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands) Program.Run(command);
	}

	protected static T Get<T>() where T : Component => Engine.Find<T>().FirstOrDefault();

	protected static string Text(string name) => GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;

	/// <summary>Steps until the scene changes, at most the given frames; returns the frames taken.</summary>
	protected static int Until(int most)
	{
		var scene = Engine.scene;
		for (int i = 1; i <= most; i++)
		{
			Engine.Step();
			if (Engine.scene != scene) return i;
		}
		return -1;
	}

	/// <summary>After the countdown, takes the traffic off the road so the level runs to its end.</summary>
	protected static void ClearRoad()
	{
		Run("frames 200");
		GameObject.Find("CarRandomObject").GetComponent<MonoBehaviour>().enabled = false;
		foreach (var car in Engine.Find<CarEnemy>()) Object.Destroy(car.gameObject);
		foreach (var car in Engine.Find<CarEnemyLevelTwo>()) Object.Destroy(car.gameObject);
	}

	/// <summary>A copy of the level's traffic prefab with the tag, put on the player.</summary>
	protected static void Hit(string tag)
	{
		var cars = Engine.scene == "LevelOne" ? Get<CarRandomObjet>().cars : Get<CarRandomObjectLvelTwoScript>().cars;
		Object.Instantiate(cars.First(c => c.tag == tag), GameObject.FindWithTag("Player").transform.position, Quaternion.identity);
	}
}

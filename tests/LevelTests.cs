/*
 * Plays LevelOne and LevelTwo through the command runner and Engine.Step, each theory running once
 * per level. The static properties read the live scene: the Player-tagged transform, the first
 * MonoBehaviour on it as the car script, that script's Stats and the live enemy clones of either
 * level. Frame counts stand for time at 60 frames per game second while timeScale is 1.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class LevelTests : Play
{
	static Transform Player => GameObject.FindWithTag("Player").transform;
	static MonoBehaviour Car => Player.GetComponent<MonoBehaviour>();
	static Stats Health => Car is CarScript one ? one.health : ((PlayerLevelTwo)Car).health;
	/// <summary>
	/// Templates are out of the live list, so only clones on the road count.
	/// </summary>
	static Transform[] Traffic => Engine.Find<CarEnemy>().Select(c => c.transform)
		.Concat(Engine.Find<CarEnemyLevelTwo>().Select(c => c.transform)).ToArray();

	[Theory, InlineData("LevelOne", 1.3f, "CounterLevelOne"), InlineData("LevelTwo", 0.9f, "CounterLevelTwo")]
	public void CountdownThenTiltScoreTimerFuelAndTraffic(string level, float edge, string score)
	{
		// 190 frames is 190 / 60 ≈ 3.17 s: the car is still held, and the countdown drew its go
		// style in that frame.
		Load(level, "frames 190");
		Assert.False(Car.enabled);
		Assert.Contains("go", Engine.drawn);
		Assert.Empty(Traffic);
		Run("frames 40");
		Assert.True(Car.enabled);
		Assert.Equal("00:02:00", Text("TimerText"));
		var car = Assert.Single(Traffic);
		// Destroy takes effect at the end of the next step, after which the spawner's routines are
		// dropped and it sends no more traffic.
		Object.Destroy(GameObject.Find("CarRandomObject"));
		// Tilting away from the enemy's side for 30 frames leaves the player at the level's edge,
		// 1.3 or 0.9 from the centre.
		Run($"tilt {(car.position.x > 0 ? -1 : 1)}", "frames 30");
		Assert.Equal(edge, Math.Abs(Player.position.x), 4);
		Assert.True(car.position.y < 5);
		Assert.True(PlayerPrefs.GetInt(score) > 0);
		Assert.Equal(PlayerPrefs.GetInt(score).ToString(), Text("Text"));
		Assert.True(Health.CurrentVal < 100);
		Assert.True(Get<Image>().fillAmount < 1);
		Run("frames 60");
		// Object's == treats a destroyed object as null, so this passes once the enemy is gone.
		Assert.True(car == null);
		Run("frames 150");
		Assert.Empty(Engine.Find<FuelTank>());
		Run("frames 20");
		Assert.Single(Engine.Find<FuelTank>());
		// The key becomes Engine.key only in the next step, and the menu loads at the end of that
		// same step.
		Run("key Escape", "frames 1");
		Assert.Equal("MenuScene", Engine.scene);
	}

	[Theory]
	[InlineData("LevelOne", "CarEnemy", "CarLevel1Scene"), InlineData("LevelOne", "bike", "BikeScene")]
	[InlineData("LevelOne", "cementtruck", "CementTruckDyingScreen"), InlineData("LevelOne", "truck", "PlaneTruckDyingScreen")]
	[InlineData("LevelOne", "auto", "AutoLevel1Scene"), InlineData("LevelOne", "ambulance", "AmbulaceLevel1Scene")]
	[InlineData("LevelTwo", "CarEnemy", "CarLevel2Scene"), InlineData("LevelTwo", "bike", "BikeSceneLevelTwo")]
	[InlineData("LevelTwo", "cementtruck", "CementTruckDyingScreenLevelTwo"), InlineData("LevelTwo", "truck", "PlaneTruckDyingScreenLevelTwo")]
	[InlineData("LevelTwo", "auto", "AutoLevel2Scene"), InlineData("LevelTwo", "ambulance", "AmbulanceLevel2Scene")]
	public void TwoCrashesCostAHeartEachAndTheThirdOpensItsDeathScreen(string level, string tag, string screen)
	{
		Load(level);
		ClearRoad();
		var y = Player.position.y;
		Hit(tag);
		Run("frames 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Quaternion.Euler(0, 0, 17).z, Player.rotation.z, 4);
		Assert.InRange(Health.CurrentVal, 89, 90);
		Assert.Equal("two hearts", Get<GUITexture>().texture.name);
		int held = 0;
		// Steps are counted rather than game time, since deltaTime is 0 while timeScale is 0; the
		// cap of 200 makes a hold that never ends fail the range check instead of hanging.
		for (; Time.timeScale == 0 && held < 200; held++) Engine.Step();
		Assert.InRange(held, 95, 105);
		Assert.Equal(0, Player.position.x);
		Assert.Equal(y, Player.position.y);
		Assert.Empty(Traffic);
		Hit(tag);
		Run("frames 110");
		Assert.Equal("one heart", Get<GUITexture>().texture.name);
		Hit(tag);
		Assert.InRange(Until(120), 95, 110);
		Assert.Equal(screen, Engine.scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory, InlineData("LevelOne", "CongratulationLevelOneScene", "LevelOneScoreText", "CounterLevelOne")]
	[InlineData("LevelTwo", "CongratulationLevelTwoScene", "LevelTwoScoreText", "CounterLevelTwo")]
	public void TheTimersEndHoldsOnceThenShowsTheScore(string level, string screen, string text, string score)
	{
		Load(level);
		ClearRoad();
		// 8000 frames at timeScale 1 is about 133 s, more than the two minutes (7200 frames) the
		// timer starts from.
		for (int i = 0; Time.timeScale == 1 && i < 8000; i++) Engine.Step();
		Assert.Equal("00:00:00", Text("TimerText"));
		Assert.InRange(Until(200), 95, 105);
		Assert.Equal(screen, Engine.scene);
		Assert.Equal(1, Time.timeScale);
		Run("frames 1");
		Assert.True(PlayerPrefs.GetInt(score) > 7000);
		Assert.Equal(PlayerPrefs.GetInt(score).ToString(), Text(text));
		if (level != "LevelOne") return;
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Run("press Next", "frames 200");
		Assert.Equal("LevelTwo", Engine.scene);
		Assert.True(Car.enabled);
	}

	[Theory, InlineData("LevelOne"), InlineData("LevelTwo")]
	public void PauseFreezesAndSoundStaysOffUntilBothAllowIt(string level)
	{
		Load(level);
		ClearRoad();
		Run("tap 430 700", "frames 1");
		var score = Text("Text");
		Run("frames 30");
		Assert.Equal(score, Text("Text"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Run("tap 50 700", "frames 1", "tap 50 700", "frames 1");
		Assert.True(AudioListener.pause);
		Run("tap 430 700", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		// Sound switched off before a pause stays off through pause and resume; only the sound
		// button at x 50 turns it back on.
		Run("tap 50 700", "frames 1", "tap 430 700", "frames 1", "tap 430 700", "frames 1");
		Assert.True(AudioListener.pause);
		Assert.True(Car.enabled);
		Run("tap 50 700", "frames 1");
		Assert.False(AudioListener.pause);
		Hit("bike");
		Run("frames 2", "key Escape", "frames 1");
		Assert.Equal("MenuScene", Engine.scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory, InlineData("LevelOne", "FuelLevel1Scene"), InlineData("LevelTwo", "FuelLevel2Scene")]
	public void FuelStaysInTheTankRefillsAndRunsOut(string level, string screen)
	{
		Load(level);
		ClearRoad();
		// The assertions expect CurrentVal held within 0 to 100.
		Health.CurrentVal = 150;
		Assert.Equal(100, Health.CurrentVal);
		Health.CurrentVal = 40;
		// A tank copied onto the player's position overlaps it in the next frame's physics, which
		// refills the tank to about 100 and removes the copy.
		Object.Instantiate(Get<GenerateFuel>().fuel, Player.position, Quaternion.identity);
		Run("frames 1");
		Assert.InRange(Health.CurrentVal, 99.9f, 100);
		Assert.Empty(Engine.Find<FuelTank>());
		Health.CurrentVal = -5;
		Assert.Equal(0, Health.CurrentVal);
		Run("frames 1");
		Assert.Equal(screen, Engine.scene);
	}

	[Fact]
	public void TheBarEasesToTheShareOfTheTankLeft()
	{
		Load("LevelOne", "frames 1");
		Object.Destroy(GameObject.Find("Countdown"));
		Health.CurrentVal = 25;
		Run("frames 420");
		Assert.Equal(0.25f, Get<Image>().fillAmount, 2);
	}
}

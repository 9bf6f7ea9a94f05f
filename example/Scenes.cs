/*
 * Defines each scene as a build action registered by name with Engine, so loading a scene runs its
 * action, which makes a camera and then the scene's objects. Engine wakes their behaviours after
 * the action returns. Menu, level-select, about, death and congratulation screens wire UI buttons
 * to script methods through onClick listeners. Level builds both driving levels from one recipe,
 * picking the level-two scripts when two is true and filling private inspector fields and GUI
 * styles by reflection. Enemy and fuel tank templates stay out of play until something copies
 * them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built from code with the real scripts and their inspector values, as Unity's
/// loader would build them. Art is blank: textures are empty placeholders with a name.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Enemy tags, taken in turn by index i % 6 for the 13 templates Level builds: CarEnemy gets i
	/// = 0, 6 and 12, the others two each, e.g. i = 7 makes "bike7" tagged bike.
	/// </summary>
	static readonly string[] Tags = { "CarEnemy", "bike", "cementtruck", "truck", "auto", "ambulance" };

	public static void Register()
	{
		Scene("MenuScene", () => {
			var menu = Add<MenuSelect>("Menu");
			menu.sound = menu.gameObject.AddComponent<AudioSource>();
			Styles(menu.gameObject.AddComponent<SoundController>(), "pauseSound", "resumeSound");
			menu.gameObject.AddComponent<GoogleAds>().status = false;
			Button("Play", () => menu.selectButton("LevelsScene"));
			Button("About", () => menu.selectButton("AboutUsScene"));
			Button("Share", menu.shareText);
			Button("Exit", menu.exit);
		});
		Scene("LevelsScene", () => {
			var levels = Add<LevelsScripts>("Levels");
			levels.sound = levels.gameObject.AddComponent<AudioSource>();
			new GameObject("Lock");
			Button("LevelOne", () => levels.selectButton("LevelOne"));
			Button("LevelTwo", levels.LoadLevelSecond);
			Button("Exit", levels.exit);
		});
		Scene("AboutUsScene", () => {
			// Scene has already made the camera before this build runs, so Camera.main finds it
			// and TouchCamera joins it.
			UnityEngine.Camera.main.gameObject.AddComponent<TouchCamera>();
			var about = Add<AboutUSScript>("About");
			var share = Add<ShareApp>("ShareApp");
			Button("Link", about.showLink);
			Button("Share", share.shareText);
		});
		Scene("LevelOne", () => Level(false));
		Scene("LevelTwo", () => Level(true));
		// The seven level-one death screens share one layout; each Retry calls RetryAgain on that
		// screen's own script.
		foreach (var name in new[] { "FuelLevel1Scene", "CarLevel1Scene", "BikeScene", "CementTruckDyingScreen",
			"PlaneTruckDyingScreen", "AutoLevel1Scene", "AmbulaceLevel1Scene" })
			Scene(name, () => {
				var dying = Add<DyingLevel1Script>("Dying");
				dying.sound = dying.gameObject.AddComponent<AudioSource>();
				Text("ScoreText");
				Button("Retry", dying.RetryAgain);
			});
		foreach (var name in new[] { "CarLevel2Scene", "BikeSceneLevelTwo", "CementTruckDyingScreenLevelTwo",
			"PlaneTruckDyingScreenLevelTwo", "AutoLevel2Scene", "AmbulanceLevel2Scene" })
			Scene(name, () => {
				var dying = Add<DyingLevel2Script>("Dying");
				dying.sound = dying.gameObject.AddComponent<AudioSource>();
				Text("ScoreText");
				Button("Retry", dying.Retry);
			});
		Scene("FuelLevel2Scene", () => Add<TryAgain>("TryAgain"));
		Scene("CongratulationLevelOneScene", () => {
			var done = Add<LevelOneComletedScript>("Completed");
			done.sound = done.gameObject.AddComponent<AudioSource>();
			Text("LevelOneScoreText");
			Button("Next", done.LevelSecond);
		});
		Scene("CongratulationLevelTwoScene", () => {
			Add<LevelTwoCompletedScripts>("Completed");
			Text("LevelTwoScoreText");
		});
	}

	static void Level(bool two)
	{
		// The countdown comes first, so that its Start holds the car, traffic and road before theirs.
		Styles(two ? (object)Add<WaittingScript>("Countdown") : Add<WaitingLevelOne>("Countdown"), "three", "two", "one", "go");
		Styles(two ? (object)Add<PlayPauseSoundLevelTwoScript>("Pause") : Add<PauseAndResume>("Pause"),
			"pause", "resume", "pauseSound", "resumeSound");
		var sounds = new GameObject("AudioManager");
		var am = sounds.AddComponent<AudioManager>();
		am.carBackSound = sounds.AddComponent<AudioSource>();
		am.carPlayerSound = sounds.AddComponent<AudioSource>();
		am.carCrashSound = sounds.AddComponent<AudioSource>();
		am.fuel = sounds.AddComponent<AudioSource>();
		Text("Text");
		Text("TimerText");
		var bar = Add<BarScripts>("FuelBar");
		// Engine.Set also reaches private fields; the Image given here is the one whose fillAmount
		// Program.Show prints as the fuel bar.
		Engine.Set(bar, "content", bar.gameObject.AddComponent<Image>());
		Engine.Set(bar, "lerpSpeed", 1f);
		var health = new Stats();
		Engine.Set(health, "bar", bar);
		Engine.Set(health, "maxVal", 100f);
		Engine.Set(health, "currentVal", 100f);

		var player = new GameObject(two ? "PlayerLevelTwoCar" : "PlayerCar") { tag = "Player" };
		player.transform.position = new Vector3(0, two ? -3.8f : -4.3f, 0);
		// Engine tests overlap from centres and sizes: this 0.6 by 1 box and an enemy's 0.5 by 1
		// box touch while their centres are under 0.55 apart in x and under 1 apart in y.
		player.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 1);
		var track = new GameObject(two ? "TrackForCar" : "TrackCarLevelOne");
		track.AddComponent<Renderer>();
		var spawner = new GameObject("CarRandomObject");
		spawner.transform.position = new Vector3(0, 6, 0);
		spawner.transform.rotation = Quaternion.Euler(0, 0, -90);
		// ToArray builds all 13 templates now; Engine.Prefab keeps each out of the live list, so
		// they get no Awake, Start or Update and take no part in collisions until copied.
		var cars = Enumerable.Range(0, 13).Select(i => {
			var car = Engine.Prefab(Tags[i % Tags.Length] + i);
			car.tag = Tags[i % Tags.Length];
			car.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 1);
			if (two) car.AddComponent<CarEnemyLevelTwo>(); else car.AddComponent<CarEnemy>();
			return car;
		}).ToArray();
		if (two)
		{
			var car = player.AddComponent<PlayerLevelTwo>();
			car.health = health;
			car.am = am;
			track.AddComponent<ScrollLevelTwo>().am = am;
			spawner.AddComponent<CarRandomObjectLvelTwoScript>().cars = cars;
		}
		else
		{
			var car = player.AddComponent<CarScript>();
			car.health = health;
			car.am = am;
			track.AddComponent<Scroll>().am = am;
			spawner.AddComponent<CarRandomObjet>().cars = cars;
		}

		var tank = Engine.Prefab("FuelTank");
		tank.tag = "fuel";
		tank.transform.position = new Vector3(0, 6, 0);
		tank.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		tank.AddComponent<FuelTank>();
		Add<GenerateFuel>("GenerateFuel").fuel = tank;
		// A strip 10 wide and 0.2 high at y = -6: a 1-high enemy overlaps it while its centre lies
		// within (0.2 + 1) / 2 = 0.6 of -6 in y and within 5.25 in x.
		var destroyer = Add<EnemyDestroyed>("Destroyer").gameObject;
		destroyer.transform.position = new Vector3(0, -6, 0);
		destroyer.AddComponent<BoxCollider2D>().size = new Vector2(10, 0.2f);
		destroyer.AddComponent<ScreenEnemy>();
		var hearts = Add<HeartScript>("Hearts");
		hearts.image = hearts.gameObject.AddComponent<GUITexture>();
		hearts.fullLifeImage = new Texture2D { name = "three hearts" };
		hearts.twoLifeImage = new Texture2D { name = "two hearts" };
		hearts.oneLifeImage = new Texture2D { name = "one heart" };
		Add<DestroyGoogleAds>("Ads");
		Add<LevelScreenSize>("ScreenSize");
	}

	/// <summary>Registers a scene for Application.LoadLevel; each starts with its camera.</summary>
	static void Scene(string name, System.Action build) => Engine.Register(name, () => {
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		// Every scene's camera sits here with the default size 5, so it sees y from -5 to 5 and x
		// from -3.125 to 3.125 at the 480 / 768 aspect.
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		build();
	});

	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	static void Text(string name) => Add<Text>(name);

	static void Button(string name, UnityAction click) => Add<Button>(name).onClick.AddListener(click);

	static void Styles(object script, params string[] names)
	{
		// Each style is named after the field it fills, so Engine.drawn lists those names; a name
		// the script lacks throws MissingFieldException when the scene loads.
		foreach (var name in names) Engine.Set(script, name, new GUIStyle { name = name });
	}
}

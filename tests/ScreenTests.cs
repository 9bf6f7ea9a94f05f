/*
 * Drives the game's screens (menu, about, levels and the death screens) through Play's scene
 * loader and text commands, then checks the current scene, the quit flag, audio pause, the ad
 * banner and share output captured from the console. Each test loads a scene, runs commands such
 * as press, tap, touch, key and frames, and uses Until to count frames until the scene changes.
 * State set before a Load, such as PlayerPrefs or static flags, is still in effect when that scene
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Play
{
	const string Sheet = "phone: startActivity android.content.Intent setAction(android.content.Intent.ACTION_SEND) setType(text/plain) "
		+ "putExtra(android.content.Intent.EXTRA_SUBJECT, Car Cruiser) "
		+ "putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.carcruiser)";

	static Button Button(string name) => GameObject.Find(name).GetComponent<Button>();

	[Fact]
	public void MenuOpensScreensAfterTheClickAndQuits()
	{
		Load("MenuScene", "press Play");
		// The scene change after a click lands on frame 18 or 19, not at once. The range accepts
		// either frame.
		Assert.InRange(Until(30), 18, 19);
		Assert.Equal("LevelsScene", Engine.scene);
		Load("MenuScene", "press About");
		Assert.InRange(Until(30), 18, 19);
		Assert.Equal("AboutUsScene", Engine.scene);
		// Exit follows the same delay: the quit flag is still false after 17 frames and set after
		// 2 more.
		Load("MenuScene", "press Exit", "frames 17");
		Assert.False(Engine.quit);
		Run("frames 2");
		Assert.True(Engine.quit);
		// Engine.quit is static, so it is cleared here before the Escape check can prove anything.
		Engine.quit = false;
		Load("MenuScene", "key Escape", "frames 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MenuSoundButtonMutesAndUnmutes()
	{
		// The sound button is hit by its screen position, and a second tap at the same point
		// undoes the pause.
		Load("MenuScene", "tap 430 40", "frames 1");
		Assert.True(AudioListener.pause);
		Run("tap 430 40", "frames 1");
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void ShareSendsTheStoreLinkFromMenuAndAbout()
	{
		Load("MenuScene", "press Share", "frames 17");
		Assert.DoesNotContain(Sheet, Phone);
		Run("frames 2");
		Assert.Contains(Sheet, Phone);
		Load("AboutUsScene", "press Share");
		// Splitting on Sheet gives one more part than there are matches, so 3 parts means the menu
		// and the about screen each sent it once.
		Assert.Equal(3, Phone.Split(Sheet).Length);
	}

	[Fact]
	public void BannerShowsOnTheMenuUnlessHiddenAndGoesWithALevel()
	{
		Load("MenuScene", "frames 1");
		Assert.Equal("SmartBanner at BottomCenter, shown", AdMobAndroid.banner);
		Load("MenuScene");
		// Status is set before any frame runs, so the banner's first update already sees it as
		// hidden.
		Get<GoogleAds>().status = true;
		Run("frames 1");
		Assert.Equal("SmartBanner at BottomCenter, hidden", AdMobAndroid.banner);
		Load("LevelTwo", "frames 1");
		Assert.Equal("none", AdMobAndroid.banner);
	}

	[Fact]
	public void AboutOpensTheLinkMovesTheCameraAndGoesBack()
	{
		Load("AboutUsScene", "press Link");
		Assert.Contains("phone: open http://www.studio.example", Phone);
		var camera = Camera.main;
		Run("touch 240 384", "frames 1", "touch 200 384", "frames 1");
		// Dragging one finger from x 240 to 200 moves the camera 40 pixels times 10/768, about
		// 0.521.
		Assert.Equal(40 * 10 / 768f, camera.transform.position.x, 4);
		Run("touch 200 384 280 384", "frames 1", "touch 160 384 320 384", "frames 1");
		// Two fingers spreading from 80 to 160 pixels apart give an orthographic size of 2.5.
		Assert.Equal(2.5f, camera.orthographicSize, 4);
		Run("touch 240 304 240 464", "frames 1");
		// Two fingers set one above the other turn the camera -90 degrees about z, so only the z
		// component is compared.
		Assert.Equal(Quaternion.Euler(0, 0, -90).z, camera.transform.rotation.z, 4);
		Run("touch", "key Escape", "frames 1");
		Assert.Equal("MenuScene", Engine.scene);
	}

	[Fact]
	public void LevelTwoOpensOnlyAfterLevelOne()
	{
		Load("LevelsScene", "frames 1", "press LevelTwo");
		Assert.False(Button("LevelTwo").interactable);
		Assert.Equal(1, GameObject.Find("Lock").transform.localScale.x);
		// A result of -1 means no scene change within 30 frames, so the locked button did nothing.
		Assert.Equal(-1, Until(30));
		PlayerPrefs.SetInt("Level", 1);
		Load("LevelsScene", "frames 1", "press LevelTwo");
		Assert.True(Button("LevelTwo").interactable);
		Assert.Equal(0, GameObject.Find("Lock").transform.localScale.x);
		Until(30);
		Assert.Equal("LevelTwo", Engine.scene);
		Load("LevelsScene", "press LevelOne");
		Until(30);
		Assert.Equal("LevelOne", Engine.scene);
		Load("LevelsScene", "key Escape", "frames 1");
		Assert.Equal("MenuScene", Engine.scene);
		Load("LevelsScene", "press Exit", "frames 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void OnlyAFinishedLevelOneUnlocks()
	{
		// A stored level of 2 still leaves level two locked. Calling LoadLevelSecond directly gets
		// past the button, and still no scene loads.
		PlayerPrefs.SetInt("Level", 2);
		Load("LevelsScene", "frames 1");
		Assert.False(Button("LevelTwo").interactable);
		Get<LevelsScripts>().LoadLevelSecond();
		Assert.Equal(-1, Until(30));
	}

	[Fact]
	public void DeathScreensShowTheScoreAndRetryWithSound()
	{
		PlayerPrefs.SetInt("CounterLevelOne", 710);
		Load("BikeScene", "frames 1");
		Assert.Equal("710", Text("ScoreText"));
		// The death screen shows the stored score and then resets it to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("CounterLevelOne"));
		AudioListener.pause = true;
		HeartScript.heartsState = 1;
		Run("press Retry", "frames 2");
		Assert.Equal("LevelOne", Engine.scene);
		Assert.False(AudioListener.pause);
		Assert.Equal("three hearts", Get<GUITexture>().texture.name);
		PlayerPrefs.SetInt("CounterLevelTwo", 300);
		Load("AmbulanceLevel2Scene", "frames 1");
		Assert.Equal("300", Text("ScoreText"));
		AudioListener.pause = true;
		Run("press Retry", "frames 1");
		Assert.Equal("LevelTwo", Engine.scene);
		Assert.False(AudioListener.pause);
		// Escape from CarLevel2Scene goes to the menu, while Escape from FuelLevel2Scene goes back
		// to LevelTwo.
		Load("CarLevel2Scene", "key Escape", "frames 1");
		Assert.Equal("MenuScene", Engine.scene);
		Load("FuelLevel2Scene", "key Escape", "frames 1");
		Assert.Equal("LevelTwo", Engine.scene);
	}
}

using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 13 (the gamepad in the menu) and 23 (the gamepad in play).
[Collection("engine")]
public class GamepadTests
{
	// A later launch (prefs as given) of the scene, its first frames run.
	static void Open(string scene, params (string, int)[] prefs)
	{
		Game.Reset();
		foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
		Host.LoadScene(scene);
		Host.Step(3);
	}

	// The game after its tutorial, on level 1.
	static void OpenGame(params (string, int)[] prefs)
	{
		Open("Glavna2", [("Tutorial", 1), ("nivo", 1), .. prefs]);
	}

	// A button pressed and let go within a frame (a held A in a game pop-up sends KlikNaTo, which
	// no screen receives: left as in the first commit, see gaps.md).
	static void Pad(string button)
	{
		Moga_Input.HostPress(button);
		Moga_Input.HostRelease(button);
		Host.Step();
	}

	static void Stick(float x, int frames = 1)
	{
		Moga_Input.HostSetAxis(Moga_Input.AxisHorizontal, x);
		Host.Step(frames);
	}

	// The index of the one highlight showing under the screen's *Moga child, -1 when none.
	static int Lit(string moga)
	{
		Transform t = Host.FindAny(moga).transform;
		int lit = -1;
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf) { Assert.Equal(-1, lit); lit = i; }
		return lit;
	}

	// Job 13
	[Fact]
	public void PadMovesTheHighlightOnEachMenuLayoutAndATakesIt()
	{
		Open("PrvaScena", ("OtkljucanoDo", 6));
		Assert.Equal(-1, Lit("Ekran1Moga"));
		Moga_Input.HostConnect();
		Host.Step();
		Assert.True(Game.Active("MogaHelpDugme"));
		// Ekran1's own map: Play, up to the heart, whose two-button dialog opens on "watch".
		Assert.Equal(0, Lit("Ekran1Moga"));
		Pad("Up");
		Assert.Equal(1, Lit("Ekran1Moga"));
		Pad("A");
		Assert.Contains("ProveriOnline", Host.ActivityCalls);
		Assert.Equal(1, Lit("EkranGledajVideoDaDobijesZivotMoga"));
		Pad("Up");
		Pad("A");
		Assert.False(Game.Active("EkranGledajVideoDaDobijesZivot"));
		Pad("Down");
		Pad("A");
		// Ekran2's two pages of levels: it opens on the newest (7, page two), right from the heart
		// stays on that page; left pages back to 6.
		Assert.False(Game.Active("Ekran1"));
		Assert.Equal(8, Lit("Ekran2Moga"));
		Pad("Up");
		Pad("Right");
		Assert.Equal(8, Lit("Ekran2Moga"));
		Pad("Left");
		Assert.Equal(7, Lit("Ekran2Moga"));
		Host.Wait(3);
		Assert.Equal(0, GameObject.Find("Levels").transform.position.x);
		Pad("A");
		Assert.Equal(6, PlayerPrefs.GetInt("nivo"));
		// Ekran3's two rows: Brus below the back button.
		Assert.Equal(2, Lit("Ekran3Moga"));
		Pad("Up");
		Assert.Equal(0, Lit("Ekran3Moga"));
		Moga_Input.HostDisconnect();
		Host.Step();
		Assert.Equal(-1, Lit("Ekran3Moga"));
		Assert.False(Host.FindAny("MogaHelpDugme").activeSelf);
		Game.AssertCleanLog();
	}

	// Job 13: the stick steps once a push and again only once centred; with the same D-pad
	// direction it steps once; Start is back (B is not); a Moga Pro gets its own help picture.
	[Fact]
	public void StickStepsOncePerPushStartGoesBackAndAMogaProGetsItsHelpPicture()
	{
		Open("PrvaScena");
		Moga_Input.HostConnect(true);
		Host.Step();
		Pad("A");
		Assert.Equal(2, Lit("Ekran2Moga"));
		Stick(1, 5);
		Assert.Equal(3, Lit("Ekran2Moga"));
		Stick(0);
		Stick(1);
		Assert.Equal(4, Lit("Ekran2Moga"));
		Stick(0);
		Moga_Input.HostPress("Left");
		Stick(-1, 5);
		Moga_Input.HostRelease("Left");
		Stick(-1, 5);
		Assert.Equal(3, Lit("Ekran2Moga"));
		Pad("B");
		Assert.True(Game.Active("Ekran2"));
		Pad("Start");
		Assert.True(Game.Active("Ekran1"));
		Assert.False(Game.Active("Ekran2"));
		Pad("Right");
		Assert.Equal(8, Lit("Ekran1Moga"));
		Pad("A");
		Assert.Equal("MogaPro", GameObject.Find("EkranMogaHelp").renderer.material.mainTexture.name);
		Pad("A");
		Assert.False(Game.Active("EkranMogaHelp"));
		Assert.True(Game.Active("Ekran1"));
		Game.AssertCleanLog();
	}

	// Job 23
	[Fact]
	public void PadPlaysTheLevelAndSwapsTheTouchHud()
	{
		OpenGame(("booster1", 1), ("booster3", 2));
		GameObject[] hud = { GameObject.Find("DugmiciSveLevo"), GameObject.Find("DugmiciSveDesno"), GameObject.Find("PauzaDugme6") };
		Moga_Input.HostConnect();
		Host.Step();
		Assert.All(hud, o => Assert.False(o.activeSelf));
		// The stick walks him left, the held D-pad right; he faces the way he walks.
		Transform brus = GameObject.Find("Brus").transform;
		Stick(-1, 30);
		Stick(0);
		float x = brus.position.x;
		Assert.Equal(-4, x, 1);
		Assert.Equal(1, brus.rotation.y);
		Host.Step(10);
		Assert.Equal(x, brus.position.x);
		Moga_Input.HostPress("Right");
		Host.Step(15);
		Moga_Input.HostRelease("Right");
		Host.Step(10);
		Assert.Equal(-2, brus.position.x, 1);
		Assert.Equal(0, brus.rotation.y);
		// A shoots the nearest enemy in front of him.
		GameObject monsteri = GameObject.Find("Monsteri");
		foreach (float ex in new[] { -4f, 3f, 1f }) Scenes.Obj("Neprijatelj" + ex, monsteri, ex, -4, -39);
		Pad("A");
		Assert.False(Game.Active("Neprijatelj1"));
		Assert.True(Game.Active("Neprijatelj3") && Game.Active("Neprijatelj-4"));
		// A crate's weapon comes to hand; L1 switches to the next one with ammo (the normal one).
		GameObject[] oruzja = GameObject.Find("OruzjaHUD").GetComponent<MenjanjeOruzjaHud>().OruzjaHUD;
		monsteri.SendMessage("PovecajAmmo", 3);
		Assert.Equal(new[] { "HUDOruzje3" }, oruzja.Where(o => o.activeSelf).Select(o => o.name));
		Pad("L1");
		Assert.Equal(new[] { "HUDOruzje1" }, oruzja.Where(o => o.activeSelf).Select(o => o.name));
		// X, Y and B spend boosters 1, 2 and 3 only while any are left.
		Pad("X"); Pad("X"); Pad("Y"); Pad("B");
		Assert.Equal(new[] { 0, 0, 1 }, new[] { PlayerPrefs.GetInt("booster1"), PlayerPrefs.GetInt("booster2"), PlayerPrefs.GetInt("booster3") });
		// Start pauses; A takes the highlighted Continue.
		Pad("Start");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(4, Lit("PauzaMoga"));
		Pad("A");
		Assert.False(Game.Active("PauseMenu"));
		Assert.Equal(1, Time.timeScale);
		Moga_Input.HostDisconnect();
		Host.Step();
		Assert.All(hud, o => Assert.True(o.activeSelf));
		Game.AssertCleanLog();
	}

	// Job 23: a pad plugged in over an open pop-up lights it and leaves the HUD; in a pop-up a
	// held direction or stick steps once and neither walks nor spends boosters; the death screen's choices
	// reach UmreoSkripta, the end of the game leads to the score screen, unplugging unlights it.
	[Fact]
	public void PadDrivesTheOpenPopUpsOnly()
	{
		OpenGame(("booster1", 1));
		Host.Key(KeyCode.Escape);
		Assert.Equal(-1, Lit("PauzaMoga"));
		Moga_Input.HostConnect();
		Host.Step();
		Assert.Equal(4, Lit("PauzaMoga"));
		Assert.True(Game.Active("DugmiciSveLevo"));
		Moga_Input.HostPress("Left");
		Host.Step(10);
		Moga_Input.HostRelease("Left");
		Pad("X");
		Assert.Equal(3, Lit("PauzaMoga"));
		Stick(-1, 10);
		Stick(0);
		Assert.Equal(2, Lit("PauzaMoga"));
		Pad("Right");
		Pad("Right");
		Pad("A");
		Assert.False(Game.Active("PauseMenu"));
		Host.Step(10);
		Transform brus = GameObject.Find("Brus").transform;
		Assert.Equal(new Vector3(0, -4, -45), brus.position);
		Assert.Equal(0, brus.rotation.y);
		Assert.Equal(1, PlayerPrefs.GetInt("booster1"));

		GameSceneTests.Die();
		Assert.Equal(0, Lit("ContinueEkranMoga"));
		Pad("A");
		Assert.True(Game.Active("NijeOnlineEkran"));
		Pad("A");
		Assert.True(Game.Active("ContinueEkran"));
		Pad("Down");
		Pad("A");
		Assert.True(UmreoSkripta.PotvrdjenaSmrt);
		Assert.False(Game.Active("UmreoEkran"));
		Assert.Equal(1, Lit("HighScoreMoga"));
		Moga_Input.HostDisconnect();
		Host.Step();
		Assert.Equal(-1, Lit("HighScoreMoga"));
		Game.AssertCleanLog();
	}

	// Jobs 13, 15 and 23: a scene without the pad's manager runs as with the pad unplugged.
	[Fact]
	public void WithoutThePadsManagerThePadCountsAsUnplugged()
	{
		Game.Reset();
		new GameObject("MogaPrvaScena").AddComponent<MogaPrvaScena>();
		new GameObject("MogaStripScena").AddComponent<MogaStripScena>();
		new GameObject("MogaGlavnaScena").AddComponent<MogaGlavnaScena>();
		Host.Step(2);
		Assert.False(MogaGlavnaScena.moga);
		Game.AssertCleanLog();
	}
}

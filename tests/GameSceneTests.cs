using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Jobs 17 to 21: the game scene's background, tutorial, crates and weapon HUD, pause, camera.
[Collection("engine")]
public class GameSceneTests
{
	/// <summary>A launch into level nivo; without tutorial the tutorial was done before.</summary>
	internal static void Open(int nivo, bool tutorial = false, bool pad = false, int memorija = 1024)
	{
		Game.Reset();
		Host.SystemMemorySize = memorija;
		PlayerPrefs.SetInt("nivo", nivo);
		PlayerPrefs.SetInt("PaljenjePoRedu", 2);
		PlayerPrefs.SetInt("Music", 1);
		foreach (string b in new[] { "booster1", "booster2", "booster3" }) PlayerPrefs.SetInt(b, 2);
		if (!tutorial) PlayerPrefs.SetInt("Tutorial", 1);
		if (pad) Moga_Input.HostConnect();
		Host.LoadScene("Glavna2");
		Host.Step(3);
	}

	static void Hold(string button, float seconds)
	{
		Host.Press(Host.PointOf(button));
		Host.Wait(seconds);
		Host.Release(Host.PointOf(button));
	}

	/// <summary>No monsters in this level (a test of something else): the spawner off, those sent gone.</summary>
	static void Calm()
	{
		GameObject.Find("InstanciranjeMonstera").SetActive(false);
		Transform monsteri = GameObject.Find("Monsteri").transform;
		for (int i = 0; i < monsteri.childCount; i++) Object.Destroy(monsteri.GetChild(i).gameObject);
		Host.Step();
	}

	/// <summary>He stands still until the monsters have taken his energy and the death screen opens.</summary>
	internal static void Die()
	{
		for (int i = 0; i < 60 * 60 && !Game.Active("UmreoEkran"); i++) Host.Step();
		Assert.True(Game.Active("UmreoEkran"));
	}

	/// <summary>He shoots each monster that comes until the level is passed and the score screen opens.</summary>
	internal static void Pass()
	{
		for (int i = 0; i < 60 * 60 && !Game.Active("HighscoreEkran"); i++)
			if (GameObject.Find("Monsteri").transform.childCount > 0) Host.Tap("DugmePucaj");
			else Host.Step();
		Assert.True(Game.Active("HighscoreEkran"));
	}

	static float X(string name) { return Host.FindAny(name).transform.position.x; }
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	static void AssertBoosters(int heal, int stit, int macevi)
	{
		Assert.Equal(new[] { heal, stit, macevi }, new[] { Pref("booster1"), Pref("booster2"), Pref("booster3") });
	}

	static void AssertTutorialEnded(int ostaloMonstera)
	{
		Assert.Equal(1, Pref("Tutorial"));
		Assert.False(Host.FindAny("Tutorial").activeSelf);
		Assert.False(Host.FindAny("DugmeSkipTutorial").activeSelf);
		Assert.True(Game.Active("InstanciranjeOruzja"));
		Assert.Equal(5 + ostaloMonstera, GameObject.Find("InstanciranjeMonstera").GetComponent<InstanciranjeMonstera>().BrojMonstera);
		// The survivors stay in play; the spawner sends its first monster at once.
		Assert.Equal(ostaloMonstera + 1, GameObject.Find("Monsteri").transform.childCount);
	}

	/// <summary>Tap right for the crate, walk to it, then shoot that many of the three enemies.</summary>
	static void CrateAndShoot(int shots)
	{
		Host.Tap("DugmeDesno");
		Hold("DugmeDesno", 1);
		Assert.Equal(3, GameObject.Find("Monsteri").transform.childCount);
		for (int i = 0; i < shots; i++) Host.Tap("DugmePucaj");
	}

	// 17
	[Fact]
	public void LevelBackgroundIsTheBigOneAbove800MB()
	{
		Open(4);
		Assert.NotNull(Host.FindAny("4_level_2(Clone)"));
		Assert.True(Host.FindAny("Nivo4").activeSelf && Host.FindAny("MaskaZaRonjenje").activeSelf);
		Assert.False(Host.FindAny("Nivo2").activeSelf);
		Game.AssertCleanLog();
	}

	// 17: 800 MB exactly still loads the small set; a level without extras switches none on.
	[Fact]
	public void LevelBackgroundIsTheSmallOneAt800MB()
	{
		Open(7, memorija: 800);
		Assert.NotNull(Host.FindAny("7_level(Clone)"));
		Assert.Null(Host.FindAny("7_level_2(Clone)"));
		foreach (string n in new[] { "Nivo2", "Nivo3", "Nivo4", "Nivo9", "Nivo12", "MaskaZaRonjenje" })
			Assert.False(Host.FindAny(n).activeSelf);
		Game.AssertCleanLog();
	}

	// 18
	[Fact]
	public void TouchTutorialRunsToItsEnd()
	{
		Open(1, true);
		CrateAndShoot(3);
		Host.Tap("DugmeMenjajOruzja");
		Host.Tap("DugmeBoosterMacevi");
		Host.Tap("DugmeBoosterStit");
		Host.Tap("DugmeBoosterHeal");
		Host.Wait(7);
		Assert.True(Host.FindAny("Tutorial").activeSelf);
		Host.Wait(0.6f);
		AssertTutorialEnded(0);
		AssertBoosters(1, 1, 1);
		Game.AssertCleanLog();
	}

	// 18: a skip charges only the boosters whose step was not reached and hands the enemies still
	// alive to the spawner, also before any crate exists; with the pad, A leaves the controls picture.
	[Fact]
	public void SkipChargesUnreachedBoostersAndHandsOverSurvivors()
	{
		Open(1, true);
		Host.Tap("DugmeSkipTutorial");
		AssertTutorialEnded(0);
		AssertBoosters(1, 1, 1);
		Game.AssertCleanLog();

		Open(1, true);
		CrateAndShoot(1);
		Host.Tap("DugmeSkipTutorial");
		AssertTutorialEnded(2);
		AssertBoosters(1, 1, 1);
		Game.AssertCleanLog();

		Open(1, true);
		PlayerPrefs.SetInt("booster3", 0);
		CrateAndShoot(3);
		Host.Tap("DugmeMenjajOruzja");
		Host.Tap("DugmeBoosterMacevi");
		Host.Tap("DugmeSkipTutorial");
		AssertTutorialEnded(0);
		AssertBoosters(1, 1, 0);
		Game.AssertCleanLog();

		Open(1, true, true);
		Assert.True(Game.Active("SlikaTutorijala"));
		Moga_Input.HostPress("A");
		Host.Step();
		Assert.False(Host.FindAny("SlikaTutorijala").activeSelf);
		Assert.Equal(1, Pref("Tutorial"));
		AssertBoosters(1, 1, 1);
		Game.AssertCleanLog();
	}

	/// <summary>Crate slots (children of Kutije, left to right) whose crate is showing.</summary>
	static List<int> Showing()
	{
		Transform kutije = GameObject.Find("Kutije").transform;
		List<int> slots = new List<int>();
		for (int i = 0; i < kutije.childCount; i++)
			if (kutije.GetChild(i).GetChild(0).gameObject.activeSelf) slots.Add(i);
		return slots;
	}

	static Transform Slot(int i) { return GameObject.Find("Kutije").transform.GetChild(i); }

	static int HudShows()
	{
		int shown = 0;
		for (int i = 1; i <= 10; i++) if (Host.FindAny("HUDOruzje" + i).activeSelf) { Assert.Equal(0, shown); shown = i; }
		return shown;
	}

	// 19: level 7 drops a crate every 8 s within 10 slots of the player; it falls ("Pad") to the
	// ground at its own slot and blinks out; the player walks to the next one to collect it.
	[Fact]
	public void CratesDropNearThePlayerAndGiveTheirWeapon()
	{
		Open(7);
		Calm();
		Host.Wait(7.9f);
		Assert.Empty(Showing());
		Host.Wait(0.2f);
		int prva = Assert.Single(Showing());
		Transform pala = Slot(prva).GetChild(0);
		Assert.Equal(new Vector3(Slot(prva).position.x, -4, -48), pala.position);
		Assert.InRange(pala.position.x - X("Brus"), -30, 30);
		Host.Wait(5);
		Assert.Contains("trepkanje", pala.animation.played);
		Host.Wait(5);
		Assert.DoesNotContain(prva, Showing());

		int kutija = Assert.Single(Showing());
		string dugme = Slot(kutija).position.x > X("Brus") ? "DugmeDesno" : "DugmeLevo";
		Host.Press(Host.PointOf(dugme));
		for (int i = 0; i < 60 * 5 && Showing().Contains(kutija); i++) Host.Step();
		Host.Release(Host.PointOf(dugme));
		Assert.Empty(Showing());
		Assert.InRange(X("Brus") - Slot(kutija).position.x, -3, 3);
		int oruzje = int.Parse(Slot(kutija).name.Replace("Kutija", "").Replace("(Clone)", ""));
		Assert.Equal(oruzje, HudShows());
		Host.Tap("DugmeMenjajOruzja");
		Assert.Equal(1, HudShows());
		Host.Tap("DugmeMenjajOruzja");
		Assert.Equal(oruzje, HudShows());
		Game.AssertCleanLog();
	}

	// 19: at the field's left edge level 9 drops every 4 s on the ten leftmost slots, never on one
	// of the last seven used.
	[Fact]
	public void CratesAtTheEdgeAvoidTheLastSevenSlots()
	{
		Open(9);
		Calm();
		Hold("DugmeLevo", 12);
		Assert.True(X("Brus") < -92);
		Transform kutije = GameObject.Find("Kutije").transform;
		System.Func<int, int> padova = i => kutije.GetChild(i).GetChild(0).animation.played.FindAll(c => c == "Pad").Count;
		int[] bilo = new int[kutije.childCount];
		for (int i = 0; i < bilo.Length; i++) bilo[i] = padova(i);
		List<int> slotovi = new List<int>();
		for (int f = 0; f < 60 * 33; f++)
		{
			Host.Step();
			for (int i = 0; i < bilo.Length; i++)
				if (padova(i) > bilo[i]) { bilo[i]++; slotovi.Add(i); }
		}
		Assert.Equal(8, slotovi.Count);
		for (int k = 0; k < slotovi.Count; k++)
		{
			Assert.InRange(slotovi[k], 0, 9);
			Assert.DoesNotContain(slotovi[k], slotovi.GetRange(System.Math.Max(0, k - 7), System.Math.Min(k, 7)));
		}
		Game.AssertCleanLog();
	}

	// 19: a level past 12 takes its row of the twelve (24 that of 12), eased by the level's
	// "Olaksaj" count (2: drops 0.5 s sooner); a field whose width is whole slots fills its last slot.
	[Fact]
	public void CratesPastLevelTwelveTakeTheirEasedRowAndFillAFieldOfWholeSlots()
	{
		Open(24);
		PlayerPrefs.SetInt("Olaksaj12", 2);
		Host.LoadScene("Glavna2");
		Host.FindAny("InstanciranjeOruzja").GetComponent<SkriptaZaOruzja>().GranicaIgralistaDesno = 93;
		Host.Step(3);
		Calm();
		Assert.Equal(63, GameObject.Find("Kutije").transform.childCount);
		Host.Wait(5.4f);
		Assert.Empty(Showing());
		Host.Wait(0.2f);
		Assert.Single(Showing());
		Game.AssertCleanLog();
	}

	static bool MusicPlays()
	{
		return Host.FindAny("Muzika1").GetComponent<AudioSource>().isPlaying || Host.FindAny("Muzika2").GetComponent<AudioSource>().isPlaying;
	}

	static int Calls(string call) { return Host.ActivityCalls.FindAll(c => c == call).Count; }

	// 20
	[Fact]
	public void EscapePausesAndResumeGoesOn()
	{
		Open(1);
		Assert.True(MusicPlays());
		Host.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Active("PauseMenu"));
		Assert.False(MusicPlays());
		int obustavi = Calls("ObustaviReklame");
		Host.Tap("ResumeDugme");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Active("PauseMenu"));
		Assert.True(MusicPlays());
		Assert.Equal(obustavi + 1, Calls("ObustaviReklame"));
		Assert.Equal(-1, MogaGlavnaScena.MogaAktivanEkran);
		Game.AssertCleanLog();
	}

	// 20: the pause button opens it and Escape closes it; no pause over a screen that froze the
	// game; Restart and Main Menu take a life, the last one saving the refill moment.
	[Fact]
	public void PauseButtonRestartAndMainMenu()
	{
		Open(1);
		Host.Tap("PauzaDugme6");
		Assert.Equal(0, Time.timeScale);
		Host.Key(KeyCode.Escape);
		Assert.False(Game.Active("PauseMenu"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(MusicPlays());
		Die();
		Host.Key(KeyCode.Escape);
		Assert.False(Game.Active("PauseMenu"));
		GameObject.Find("Komunikacija").SendMessage("KupioOzivi");
		Assert.Equal(1, Time.timeScale);

		PlayerPrefs.SetInt("BrojZivota", 1);
		PlayerPrefs.SetString("notification", "on");
		Host.Tap("PauzaDugme6");
		System.DateTime pre = System.DateTime.Now.AddMinutes(10).AddSeconds(-1);
		Host.Tap("RestartDugme");
		System.DateTime punjenje = new System.DateTime(Pref("godina"), Pref("mesec"), Pref("dan"), Pref("sat"), Pref("minut"), Pref("sekunda"));
		Assert.InRange(punjenje, pre, System.DateTime.Now.AddMinutes(10));
		Assert.Equal(0, Pref("BrojZivota"));
		Assert.Equal(1, Calls("PushNotification(51)"));
		Assert.Equal("PrvaScena", Application.loadedLevelName);
		Assert.Equal(3, GlavnaPrviMeni.UcitajSta);
		Host.Step();
		Assert.True(Game.Active("Ekran4"));
		Game.AssertCleanLog();

		Open(1);
		PlayerPrefs.SetInt("BrojZivota", 3);
		Host.Key(KeyCode.Escape);
		Host.Tap("MainMenuDugme");
		Assert.Equal(2, Pref("BrojZivota"));
		Assert.False(PlayerPrefs.HasKey("sat"));
		Assert.Equal(1, Time.timeScale);
		Host.Step();
		Assert.True(Game.Active("Ekran2"));
		Game.AssertCleanLog();
	}

	// 21
	[Fact]
	public void CameraLeadsThePlayerAndTheBackgroundTrailsIt()
	{
		Open(1);
		Hold("DugmeDesno", 2);
		Host.Wait(1);
		Assert.InRange(X("Brus"), 16, 16.5f);
		Assert.Equal(X("Brus") + 5, X("Main Camera"), 2);
		Assert.Equal(X("Brus") * .7f, X("Pozadina"), 2);
		Assert.Equal(X("Main Camera") - 320f / 18, X("DugmiciSveLevo"), 2);
		Assert.Equal(new Vector3(10, 10, 1), Host.FindAny("Nebo").transform.localScale);
		Game.AssertCleanLog();
	}

	// 21: at the field's end the camera stops 104 units minus half its width from the centre and
	// the background at 52; walking back left the camera leads on the left.
	[Fact]
	public void CameraAndBackgroundStopAtTheirBounds()
	{
		Open(1);
		Calm();
		Hold("DugmeDesno", 13);
		Host.Wait(1);
		Assert.True(X("Brus") > 100);
		Assert.Equal(104 - 160f / 9, X("Main Camera"), 2);
		Assert.Equal(52, X("Pozadina"), 2);
		Hold("DugmeLevo", 6);
		Host.Wait(1);
		Assert.Equal(X("Brus") - 5, X("Main Camera"), 2);
		Assert.Equal(X("Brus") * .7f, X("Pozadina"), 2);
		Game.AssertCleanLog();
	}
}

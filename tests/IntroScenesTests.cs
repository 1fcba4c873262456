/*
 * Drives the intro scenes through the test host and checks where each leads: the logo's timed
 * hand-off and the prefs it writes, the tile each atlas component maps onto its quad, the strip's
 * panel animations under taps and pad buttons, and the preloader's jump to Glavna2. Open and Pad
 * wrap host calls the tests repeat. F reads atlas fields by reflection, so the tests need no
 * access to the declared field types. AssertTileOnQuad and HatFor work out the expected UVs and
 * hat tile on their own, without the components' code.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// Jobs 14 to 16: the logo and its atlases, the comic strip, the preloader.
[Collection("engine")]
public class IntroScenesTests
{
	static void Open(string scene)
	{
		// Reset comes before the load so prefs from an earlier test cannot steer the scene; the
		// single step runs one frame before any assertion.
		Game.Reset();
		Host.LoadScene(scene);
		Host.Step();
	}

	static void Pad(string button)
	{
		// Press and release each get their own step, so the scene sees the button held for a frame
		// and then let go.
		Moga_Input.HostPress(button);
		Host.Step();
		Moga_Input.HostRelease(button);
		Host.Step();
	}

	static float F(object o, string field)
	{
		// Public and private instance fields are read alike, and the value goes through Convert so
		// int and float fields compare as float; a field name that does not exist makes GetField
		// return null and the call throws.
		return Convert.ToSingle(o.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o));
	}

	// Each corner of the quad gets the matching corner of the tile at row red, column kolona.
	static void AssertTileOnQuad(Component atlas, Mesh mesh)
	{
		float t = F(atlas, "Tiles");
		for (int i = 0; i < 4; i++)
		{
			Vector3 v = mesh.vertices[i];
			// v.x + .5 maps a corner at -0.5 or 0.5 to 0 or 1 of the tile; with Tiles 8, kolona 2
			// and duzina 1, the left corners expect u = 2/8 = 0.25 and the right ones 3/8 = 0.375,
			// checked to 5 decimals.
			Assert.Equal((F(atlas, "kolona") + (v.x + .5f) * F(atlas, "duzina")) / t, mesh.uv[i].x, 5);
			Assert.Equal((F(atlas, "red") + (v.y + .5f) * F(atlas, "visina")) / t, mesh.uv[i].y, 5);
		}
	}

	[Fact]
	public void LogoGoesToTheStripOnTheFirstRunAndToTheMenuLater()
	{
		Open("Logo");
		// At 5.9 seconds the logo is still up and one more second later Strip is loaded, which
		// pins the hand-off between the two waits.
		Host.Wait(5.9f);
		Assert.Equal("Logo", Application.loadedLevelName);
		Host.Wait(1);
		Assert.Equal("Strip", Application.loadedLevelName);
		Assert.True(PlayerPrefs.HasKey("VecPaljeno"));
		Assert.Equal(1, PlayerPrefs.GetInt("UpaliReklame"));

		// The key is deleted so the assertion below proves the later run writes it again; with
		// VecPaljeno now stored, scene 0 leads to PrvaScena instead of Strip.
		PlayerPrefs.DeleteKey("UpaliReklame");
		Host.LoadScene(0);
		Host.Step();
		Assert.Equal("PrvaScena", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("UpaliReklame"));
	}

	[Fact]
	public void AtlasesMapTheirTileOntoTheQuadAndTheHatFollowsTheDate()
	{
		Game.Reset();
		Host.LoadScene(0);
		Component[] atlases = { Host.FindAny("Kockica").GetComponent<Atlas>(), Host.FindAny("NarandzastaPoz").GetComponent<Atlas1>(),
			Host.FindAny("Finalna").GetComponent<AtlasZaLogoe>(), Host.FindAny("Kapa").GetComponent<AtlasZaKape>() };
		Mesh[] meshes = Array.ConvertAll(atlases, a => a.GetComponent<MeshFilter>().mesh);
		Host.Wait(4.3f);
		Assert.True(Host.FindAny("Finalna").activeSelf);
		for (int i = 0; i < atlases.Length; i++) AssertTileOnQuad(atlases[i], meshes[i]);
		Assert.Equal(HatFor(DateTime.Now), new[] { F(atlases[3], "red"), F(atlases[3], "kolona"), F(atlases[3], "duzina") });
	}

	// The hat tile (row, column, size) for the dates of every year; the dated years are past.
	static float[] HatFor(DateTime d)
	{
		int m = d.Month, dan = d.Day;
		// The checks run in order and the first match wins; a day no range covers falls through to
		// the default tile row 0, column 0, size 1.
		if (m == 3 && dan >= 15 && dan <= 19) return new float[] { 2, 3, 1 };
		if (m == 2 && dan >= 13 && dan <= 15) return new float[] { 4, 6, 2 };
		if ((m == 10 && dan > 27) || (m == 11 && dan == 1)) return new float[] { 4, 3, 1 };
		if (m == 7 && dan == 4) return new float[] { 2, 0, 1 };
		if ((m == 12 && dan > 23) || (m == 1 && dan < 3)) return new float[] { 4, 0, 1 };
		return new float[] { 0, 0, 1 };
	}

	[Fact]
	public void StripNextAdvancesThePanelsAndSkipLoadsTheMenu()
	{
		Open("Strip");
		Animation slike = GameObject.Find("Slike").animation;
		// Pressing on Ostalo and releasing on DugmeSkip triggers neither, so a tap counts only
		// when press and release land on the same object.
		Host.Press(Host.PointOf("Ostalo"));
		Host.Release(Host.PointOf("DugmeSkip"));
		Assert.Empty(slike.played);
		Assert.Equal("Strip", Application.loadedLevelName);
		// Seven taps play Anim2 to Anim8 in that order; the tap after the last panel loads
		// PrvaScena.
		for (int i = 2; i <= 8; i++) Host.Tap("Ostalo");
		Assert.Equal(new[] { "Anim2", "Anim3", "Anim4", "Anim5", "Anim6", "Anim7", "Anim8" }, slike.played);
		Assert.False(Host.FindAny("TapToContinue").activeSelf);
		Assert.Equal("Strip", Application.loadedLevelName);
		Host.Tap("Ostalo");
		Assert.Equal("PrvaScena", Application.loadedLevelName);

		Open("Strip");
		Host.Tap("DugmeSkip");
		Assert.Equal("PrvaScena", Application.loadedLevelName);
	}

	[Fact]
	public void PadAdvancesTheStripAndSkipsFromTheHighlight()
	{
		Open("Strip");
		GameObject tekst = Host.FindAny("TapToContinue"), highlight = Host.FindAny("MogaDugmeSkip");
		Moga_Input.HostConnect();
		Host.Step();
		// Connecting a pad hides the tap prompt.
		Assert.False(tekst.activeSelf);
		Pad("A");
		Assert.Equal(new[] { "Anim2" }, GameObject.Find("Slike").animation.played);
		// Right moves the highlight onto skip and Up takes it off again.
		Pad("Right");
		Assert.True(highlight.activeSelf);
		Pad("Up");
		Assert.False(highlight.activeSelf);
		Pad("Left");
		Moga_Input.HostDisconnect();
		Host.Step();
		Assert.True(tekst.activeSelf);
		Assert.False(highlight.activeSelf);
		Moga_Input.HostConnect();
		Host.Step();
		// After the reconnect the highlight is back on skip, so A loads PrvaScena instead of
		// playing another panel.
		Assert.True(highlight.activeSelf);
		Pad("A");
		Assert.Equal("PrvaScena", Application.loadedLevelName);
	}

	[Fact]
	public void PreloaderLoadsTheGame()
	{
		Open("PreloaderScena");
		Assert.Equal("Glavna2", Application.loadedLevelName);
	}
}

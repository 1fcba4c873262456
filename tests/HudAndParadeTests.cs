using UnityEngine;
using Xunit;

// Jobs 24 (HUD layout editor: PodesavanjeDugmica) and 25 (monster parade: MonsteriInterfejs).
[Collection("engine")]
public class HudAndParadeTests
{
	/// <summary>The game scene after the tutorial, the camera settled, the editor opened from the pause menu.</summary>
	static void OpenEditor()
	{
		PlayerPrefs.SetInt("Tutorial", 1);
		PlayerPrefs.SetInt("nivo", 1);
		Host.LoadScene("Glavna2");
		Host.Wait(2);
		Host.Key(KeyCode.Escape);
		Host.Tap("ZPodesavanjaDugme");
		Assert.True(Game.Active("PodesavanjeDugmica"));
		Assert.False(Game.Active("PauseMenu"));
	}

	/// <summary>Press on the named button, hold at the world point for a second, release there.</summary>
	static void DragTo(string name, Vector3 to)
	{
		Host.Press(Host.PointOf(name));
		Host.MoveTo(to);
		Host.Wait(1);
		Host.Release(to);
	}

	// Job 24
	[Fact]
	public void DraggedHudButtonMovesAndItsPositionIsSavedAndKeptOnTheNextLevel()
	{
		Game.Reset();
		PlayerPrefs.SetInt("booster1", 2);
		OpenEditor();
		DragTo("DugmeBoosterHeal", Host.PointOf("DugmeBoosterHeal") + new Vector3(0, 2, 0));
		Assert.Equal(2, PlayerPrefs.GetInt("booster1"));
		Transform pucaj = GameObject.Find("DugmePucaj").transform;
		Vector3 to = pucaj.position + new Vector3(-5, 3, 0);
		DragTo("DugmePucaj", to);

		Assert.Equal(to, pucaj.position);
		Assert.Equal(new Vector3(-7.5f, 3, 0), pucaj.localPosition);
		Assert.Equal(-7.5f, PlayerPrefs.GetFloat("SirinaDugmePucaj"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("VisinaDugmePucaj"));

		Host.LoadScene("Glavna2");
		Host.Step(3);
		Assert.Equal(new Vector3(-7.5f, 3, 0), GameObject.Find("DugmePucaj").transform.localPosition);
		Game.AssertCleanLog();
	}

	// Job 24: OK and the pause button never move (nor save a key); a button dragged off the screen
	// stops at the top; OK closes the editor and play goes on.
	[Fact]
	public void OkAndPauseStayAButtonStopsAtTheTopAndOkResumes()
	{
		Game.Reset();
		OpenEditor();
		Transform levo = GameObject.Find("DugmeLevo").transform;
		DragTo("DugmeLevo", levo.position + new Vector3(0, 20, 0));
		Assert.Equal(8f, levo.position.y);
		Assert.Equal(15f, PlayerPrefs.GetFloat("VisinaDugmeLevo"));

		foreach (string name in new[] { "PauzaDugme6", "OK" })
		{
			Transform t = GameObject.Find(name).transform;
			Vector3 before = t.position;
			DragTo(name, before + new Vector3(-3, 0, 0));
			Assert.Equal(before, t.position);
			Assert.False(PlayerPrefs.HasKey("Sirina" + name));
		}
		Assert.Equal(15f, PlayerPrefs.GetFloat("VisinaDugmeLevo"));
		Assert.False(Game.Active("PodesavanjeDugmica"));
		Assert.Equal(1f, Time.timeScale);
		Host.Key(KeyCode.Escape);
		Assert.True(Game.Active("PauseMenu"));
		Game.AssertCleanLog();
	}

	// Job 25
	[Fact]
	public void MonstersWalkLeftAndRestartTogether()
	{
		Game.Reset();
		Host.LoadScene("PrvaScena");
		string[] imena = { "Jaje", "Nek", "Kraljica", "Oktropod", "Osmooko" };
		float[] start = { 30.5f, 38.5f, 24.5f, 27f, 38.5f };
		Transform[] m = System.Array.ConvertAll(imena, n => Host.FindAny(n).transform);
		Host.Step(4600);
		for (int i = 0; i < 5; i++) Assert.True(m[i].position.x < start[i] - 40, imena[i]);
		// The queen, fastest, has arrived first and waits while Nek still walks.
		float kraljica = m[2].position.x, nek = m[1].position.x;
		Host.Step(600);
		Assert.Equal(kraljica, m[2].position.x);
		Assert.True(m[1].position.x < nek);
		// The last to arrive (Nek, about 6050 frames) sends all five back to the start at once.
		Host.Step(900);
		for (int i = 0; i < 5; i++) Assert.InRange(m[i].position.x, start[i] - 3, start[i]);
		Game.AssertCleanLog();
	}
}

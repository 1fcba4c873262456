/*
 * Checks that the Arabic text components rewrite their text for display after one engine step, and
 * that Binder's public static methods leave no trace unless the platform is iPhone. Each test
 * starts with Game.Reset, so the shared Host state (log, activity calls, platform) starts fresh.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// Jobs 26 (Arabic text: Fix3dTextCS, FixGUITextCS, SetArabicTextExample) and 27 (Binder).
[Collection("engine")]
public class PartsTests
{
	// "salaam" with a fatha on the seen, then 12.
	const string Salam = "\u0633\u064E\u0644\u0627\u0645 12";
	// Shown left to right: 12, meem isolated, lam-alef final, seen initial.
	const string SalamShown = "12 \uFEE1\uFEFC\uFEB3";

	[Fact]
	public void ArabicTextIsShapedAndOrderedForDisplay()
	{
		Game.Reset();
		TextMesh mesh3d = new GameObject("Tekst3d").AddComponent<TextMesh>();
		mesh3d.gameObject.AddComponent<Fix3dTextCS>().text = Salam;
		TextMesh latin = new GameObject("Latin").AddComponent<TextMesh>();
		latin.gameObject.AddComponent<Fix3dTextCS>().text = "Play 12";
		FixGUITextCS gui = new GameObject("TekstGui").AddComponent<FixGUITextCS>();
		gui.text = Salam;
		// With tashkeel and hinduNumbers off, the GUI output drops the fatha and keeps the Latin
		// digits, unlike the 3d mesh result asserted below.
		gui.tashkeel = false;
		gui.hinduNumbers = false;
		SetArabicTextExample example = new GameObject("Primer").AddComponent<SetArabicTextExample>();
		example.text = Salam;
		// The asserts read the rewritten text, so one step must run first.
		Host.Step();

		Assert.Equal("\u0661\u0662 \uFEE1\uFEFC\uFEB3\u064E", mesh3d.text);
		Assert.Equal("Play 12", latin.text);
		Assert.Equal(SalamShown, gui.guiText.text);
		Assert.Equal("This sentence (wrong display):\n" + Salam + "\n\nWill appear correctly as:\n" + SalamShown, example.guiText.text);
	}

	[Fact]
	public void BinderDoesNothingOffAnIPhone()
	{
		Game.Reset();
		foreach (MethodInfo m in typeof(Binder).GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
			m.Invoke(null, Array.ConvertAll(m.GetParameters(), p => p.ParameterType == typeof(int) ? (object)1 : "x"));
		Assert.Empty(Host.Log);
		Assert.Empty(Host.ActivityCalls);
		// After switching to IPhonePlayer, Tweet is expected to throw, unlike the calls above that
		// left no trace.
		Host.Platform = RuntimePlatform.IPhonePlayer;
		Assert.ThrowsAny<Exception>(() => Binder.Tweet("x"));
	}
}

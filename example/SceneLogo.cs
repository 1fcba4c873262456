using UnityEngine;

public static partial class Scenes
{
	static void BuildLogo() { MainCamera(); }
	static void BuildStrip() { MainCamera(); }
	static void BuildPreloader() { MainCamera(); }
}

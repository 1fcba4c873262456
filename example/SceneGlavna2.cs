using UnityEngine;

public static partial class Scenes
{
	static void BuildGlavna2() { MainCamera(); }
}

using UnityEngine;

/// <summary>
/// The scene builders: each creates the objects its scripts look up, puts the scripts on them,
/// wires their fields as the scene would and leaves them active or inactive as the game expects.
/// </summary>
public static partial class Scenes
{
	public static void RegisterAll()
	{
		Host.RegisterScene(0, "Logo", BuildLogo);
		Host.RegisterScene(1, "Strip", BuildStrip);
		Host.RegisterScene(2, "PrvaScena", BuildPrvaScena);
		Host.RegisterScene(3, "PreloaderScena", BuildPreloader);
		Host.RegisterScene(4, "Glavna2", BuildGlavna2);
	}
}

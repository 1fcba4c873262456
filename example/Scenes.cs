using UnityEngine;

/// <summary>
/// The scene builders: each creates the objects its scripts look up, puts the scripts on them,
/// wires their fields as the scene would and leaves them active or inactive as the game expects.
/// </summary>
public static partial class Scenes
{
	public static void RegisterAll()
	{
		Host.RegisterScene(0, "Logo", () => { });
	}
}

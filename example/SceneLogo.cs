using UnityEngine;

public static partial class Scenes
{
	/// <summary>Scene 0: the logo. Logo turns on the lines, the stars and the final logo as it goes,
	/// so those start inactive; the pieces of art take their tile from an atlas.</summary>
	static void BuildLogo()
	{
		MainCamera();
		Logo logo = Fill(Script<Logo>("Logo"));
		GameObject[] linije = { logo.Linija1, logo.Linija2, logo.Linija3, logo.Linija4, logo.Linija5, logo.Linija6, logo.Linija7 };
		foreach (GameObject l in linije) l.transform.parent = logo.Linije.transform;
		foreach (GameObject g in new[] { logo.Linije, logo.Prekriveno, logo.BelaPozadina, logo.Finalna, logo.zvezdica1, logo.zvezdica2 })
			g.SetActive(false);
		Tile<Atlas>(logo.Kockica);
		Tile<Atlas1>(logo.NarandzastaPoz).kolona = 1;
		Tile<AtlasZaLogoe>(logo.Finalna).red = 1;
		Tile<AtlasZaKape>(Obj("Kapa", logo.Finalna, 0, 1));
	}

	/// <summary>A quad for an atlas script. Atlas1 sets the corners in the order of the built-in quad
	/// (lower-left, upper-right, lower-right, upper-left); the others fit a mesh built lower-left,
	/// lower-right, upper-left, upper-right.</summary>
	static T Tile<T>(GameObject go) where T : Component
	{
		Mesh mesh = go.AddComponent<MeshFilter>().mesh;
		if (typeof(T) != typeof(Atlas1))
			mesh.vertices = new[] { new Vector3(-.5f, -.5f, 0), new Vector3(.5f, -.5f, 0), new Vector3(-.5f, .5f, 0), new Vector3(.5f, .5f, 0) };
		return go.AddComponent<T>();
	}

	/// <summary>Scene 1: the comic strip. KameraStrip pins the skip button's holder at z -20, so the
	/// camera stands behind it, and its ray reaches 30 units: "Ostalo" (the rest of the screen) is
	/// the next tap.</summary>
	static void BuildStrip()
	{
		Camera cam = MainCamera();
		cam.transform.position = new Vector3(0, 0, -30);
		Script<Moga_ControllerManager>("MogaControllerManager");
		KameraStrip strip = cam.gameObject.AddComponent<KameraStrip>();
		strip.Slike = Obj("Slike");
		Button("Ostalo", null, 0, 0, 40, 20);
		GameObject skip = Obj("Skip");
		strip.SkipDugme = Button("DugmeSkip", skip, 0, 0, 2, 1);
		strip.tekst1 = Text("TapToContinue", null).gameObject;
		MogaStripScena moga = Script<MogaStripScena>("MogaStrip", cam.gameObject);
		moga.skripta = strip;
		moga.TekstTapToContinue = strip.tekst1;
		moga.MogaDugmeSkip = Obj("MogaDugmeSkip", skip);
		moga.MogaDugmeSkip.SetActive(false);
	}

	/// <summary>The preloader. PreloaderScena and PreloaderKamera both start the load of "Glavna2";
	/// a scene holding both would load it twice, so it holds the camera's one.</summary>
	static void BuildPreloader()
	{
		MainCamera().gameObject.AddComponent<PreloaderKamera>();
	}
}

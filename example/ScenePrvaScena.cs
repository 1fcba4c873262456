/*
 * Builds the main-menu scene in code. It creates the shared objects (communication, ads,
 * controller manager, music, sounds, life timer, XML parser, monster display), then the four
 * screens, the login prompts and credits, settings and languages, the second-character offers, the
 * booster, life and ad pop-ups, help, the buy screen, and the menu's controller and gamepad hub.
 * Most links between scripts are not assigned by hand. Name records target objects under field
 * names in a dictionary, and Wire sets each matching unset public field by reflection before Fill
 * fills the rest. Finally the gamepad list is looked up by name and every screen and pop-up is
 * switched off.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>"PrvaScena", the main menu. Every screen starts off; GlavnaPrviMeni opens the first
	/// one. Screens stand at z 0, the pop-ups over them nearer the camera (z -1 to -4), most behind a
	/// blocker as wide as the view. A screen is created before its pop-ups, so that on Back it still
	/// sees the pop-up open (and stays) before the pop-up closes itself, as when it was enabled first.</summary>
	static void BuildPrvaScena()
	{
		MainCamera();
		GameObject kom = Script<Komunikacija>("Komunikacija").gameObject;
		// As in the game scene, the ad object is created only when FindAny returns null for that
		// name.
		if (Host.FindAny("AddColonyRenvoriaGame") == null) Script<AdColonyRenvoria>("AddColonyRenvoriaGame");
		Script<Moga_ControllerManager>("MogaControllerManager");
		GameObject muzika = Script<AudioSource>("PozadinskaMuzika").gameObject;
		ZvuciPrviMeni zvuci = Script<ZvuciPrviMeni>("ZvuciPrviMeni");
		// The three sources are in the order Dugme, ZakljucanNivo, Vrata; Settings later takes
		// this same array.
		zvuci.Izvori = new[] { Script<AudioSource>("Dugme", zvuci.gameObject), Script<AudioSource>("ZakljucanNivo", zvuci.gameObject), Script<AudioSource>("Vrata", zvuci.gameObject) };
		TajmerZivota tajmer = Script<TajmerZivota>("TimeGame");
		Script<XMLParser>("XMLParser");
		// At z 5 the monster display sits behind the screens at z 0. It is filled at once because
		// it is not in the Wire list.
		GameObject monsteri = Fill(Script<MonsteriInterfejs>("MonsteriInterfejs", null, 0, 0, 5)).gameObject;

		// Ekran1, the main menu: Settings, MoreGames and Leaderboard move as one group (Ekran1.SrediInterfejs).
		Ekran1 e1 = Script<Ekran1>("Ekran1");
		e1.PlayDugme = Button("Play", e1.gameObject, 0, -1, 4, 2);
		Button("Credits", e1.gameObject, 11, 8);
		Button("Srce", e1.gameObject, 15, 8);
		// The group stands at x 7.25, so Leaderboard, MoreGames and Settings land at world x 0.65,
		// 3.95 and 7.25, all at y -7.8.
		e1.DugmiciTriKomada = Obj("DugmiciTriKomada", e1.gameObject, 7.25f);
		Button("Leaderboard", e1.DugmiciTriKomada, -6.6f, -7.8f);
		Button("MoreGames", e1.DugmiciTriKomada, -3.3f, -7.8f);
		Button("Settings", e1.DugmiciTriKomada, 0, -7.8f);
		e1.GoogleDugme = Button("Google+", e1.gameObject, -2.5f, -7.8f);
		e1.FacebookDugme = Button("Facebook", e1.gameObject, -9.6f, -7.8f);
		e1.MogaHelpDugme = Button("MogaHelpDugme", e1.gameObject, 4, -4.32f);
		// Ekran1's gamepad child gets nine highlights, and the next two lines pass it the Google+
		// and Facebook buttons.
		GameObject m1 = Moga<Ekran1Moga>(e1.gameObject, 9);
		m1.GetComponent<Ekran1Moga>().PonekadAktivnoDugme1 = e1.GoogleDugme;
		m1.GetComponent<Ekran1Moga>().PonekadAktivnoDugme2 = e1.FacebookDugme;

		// Ekran2, level select: two pages of six levels on the strip Levels (page two 24 units right).
		Ekran2 e2 = Script<Ekran2>("Ekran2");
		Button("BackDugme", e2.gameObject, -15, 8);
		Button("Srce", e2.gameObject, 15, 8);
		Button("StrelicaLevo", e2.gameObject, -15, -1);
		Button("StrelicaDesno", e2.gameObject, 15, -1);
		e2.Levels = Obj("Levels", e2.gameObject, 0, -0.73f);
		e2.Nivoi = new GameObject[12];
		e2.CheckCmarCi = new GameObject[11];
		for (int i = 0; i < 12; i++)
		{
			// The formula puts three levels in a row and two rows on a page: x = -6 + 6 × (i % 3)
			// + 24 × (i / 6), with y 3 for the first three of each six. For i = 4 that gives (0,
			// -3). For i = 7 it gives (24, 3), the first level of page two's top row.
			e2.Nivoi[i] = Button("Level" + (i + 1), e2.Levels, -6 + 6 * (i % 3) + 24 * (i / 6), i % 6 < 3 ? 3 : -3, 3, 2);
			// Only the first eleven levels get a Check child; Level12 has none, which matches the
			// 11-entry array.
			if (i < 11) e2.CheckCmarCi[i] = Obj("Check", e2.Nivoi[i]);
		}
		// Both fields hold the same array object, so a change through one shows through the other.
		e2.SliciceNivoi = e2.Nivoi;
		e2.LevoGranica = -24;
		GameObject m2 = Moga<Ekran2Moga>(e2.gameObject, 14);

		// Ekran3, character select.
		Ekran3 e3 = Script<Ekran3>("Ekran3");
		Button("BackDugme", e3.gameObject, -15, 8);
		Button("Srce", e3.gameObject, 15, 8);
		Button("BrusDugme", e3.gameObject, -8, -7.5f, 4, 2);
		Button("StivenDugme", e3.gameObject, 8, -7.5f, 4, 2);
		Moga<Ekran3Moga>(e3.gameObject, 4);

		// Ekran4, before the level: boosters and the door.
		Ekran4 e4 = Script<Ekran4>("Ekran4");
		Button("BackDugme", e4.gameObject, -15, 8);
		Button("Srce", e4.gameObject, 15, 8);
		// For i = 1, 2 and 3 the boosters land at x -6, 0 and 6, all at y 1.
		for (int i = 1; i <= 3; i++) Button("Booster" + i, e4.gameObject, -12 + 6 * i, 1, 3, 2);
		e4.PlayDugme = Button("PlayFinal", e4.gameObject, 0, -5, 4, 2);
		e4.Vrata = Obj("Vrata", e4.gameObject);
		e4.NivoTekst = Text("NivoTekst", e4.gameObject);
		e4.NivoTekst.text = "Level";
		Moga<Ekran4Moga>(e4.gameObject, 6);

		// Login prompts, leaderboard, credits.
		GameObject g = Prompt<GoogleEkran, EkranGooglePlusMoga>("GoogleEkran");
		GameObject fb = Prompt<FacebookEkran, EkranFacebookMoga>("FacebookEkran");
		GameObject lb = Prompt<LeaderBoardEkran, EkranLeaderboardMoga>("LeaderBoardEkran");
		EkranCredits credits = Script<EkranCredits>("EkranCredits");
		credits.BackDugme = Button("BackDugme", credits.gameObject, -15, 8);
		Moga<EkranCreditsMoga>(credits.gameObject, 1);

		// Settings over Ekran1, languages over Settings.
		Settings set = Script<Settings>("SettingsEkran", null, 0, 0, -2);
		// The blocker is at local z 0.5, so world z -1.5: behind the settings buttons at -2 but in
		// front of the screens at 0.
		Blocker("Pozadina", set.gameObject);
		Button("BackDugme", set.gameObject, 14, 7);
		set.MusicOnDugme = Obj("MusicOn", Button("Music", set.gameObject, -9, 3, 3, 2));
		set.SoundOnDugme = Obj("SoundOn", Button("Sounds", set.gameObject, -3, 3, 3, 2));
		set.VibrationOnDugme = Obj("VibrationOn", Button("Vibration", set.gameObject, 3, 3, 3, 2));
		// The flag object is registered below as JeziciDugme, so Wire hands this child, not the
		// Language button, to scripts with that field. The game scene's Settings gets the button
		// itself.
		GameObject zastava = Obj("Zastava", Button("Language", set.gameObject, 9, 3, 3, 2));
		set.SliderParent = Obj("SliderParent", set.gameObject, 0, -2);
		set.Slider = Button("Slider", set.SliderParent, -0.84f, 0, 1.5f);
		set.FacebookDugme = Button("FacebookSet", set.gameObject, -4.5f, -5.9f, 4);
		set.GoogleDugme = Button("Google+Set", set.gameObject, 4.5f, -5.9f, 4);
		set.prvaScena = true;
		set.Zvuci = zvuci.Izvori;
		// At z -4 the language screen stands over Settings at -2, and its blocker sits at -3.5.
		JeziciEkran jez = Script<JeziciEkran>("JeziciEkran", null, 0, 0, -4);
		Blocker("Pozadina", jez.gameObject);
		Button("BackDugmeJezici", jez.gameObject, 14, -8);
		// There are four flags per row, at x -9, -3, 3 and 9, and the row comes from i / 4. For i
		// = 6 (Zastavica7): x is -9 + 6 × 2 = 3 and the y is row 1's 0.5, just above the Arabic
		// name at (3, -0.75).
		for (int i = 0; i < 16; i++) Button("Zastavica" + (i + 1), jez.gameObject, -9 + 6 * (i % 4), new[] { 6.5f, 0.5f, -2.5f, -5.5f }[i / 4], 2, 1.5f);
		// Arabic's name under its flag (Zastavica7), and the Arabic plug-in's two GUIText parts.
		GameObject arapski = Obj("ArapskiNaziv", jez.gameObject, 3, -0.75f);
		arapski.AddComponent<TextMesh>();
		arapski.AddComponent<Fix3dTextCS>().text = "العربية";
		GameObject arapskiGui = Obj("ArapskiGUIText", jez.gameObject, -6, -8);
		arapskiGui.AddComponent<GUIText>();
		arapskiGui.AddComponent<FixGUITextCS>().text = "العربية";
		GameObject arapskiPrimer = Obj("ArapskiPrimer", jez.gameObject, 3, -8);
		arapskiPrimer.AddComponent<GUIText>();
		arapskiPrimer.AddComponent<SetArabicTextExample>().text = "العربية";
		Moga<EkranSettingsMoga>(set.gameObject, 8);
		// Seventeen highlights cover the sixteen flags and the Back button.
		Moga<EkranJeziciMoga>(jez.gameObject, 17);

		// Second character: locked offer, then the unlocked notice.
		EkranZaOtkljucavanjeStivena locked = Script<EkranZaOtkljucavanjeStivena>("EkranZaStivenaLocked", null, 0, 0, -2);
		Blocker("KolajderzaIza", locked.gameObject);
		// XDugme takes a Transform, so the button's transform is stored rather than its object.
		locked.XDugme = Button("xDugme", locked.gameObject, 13, 6).transform;
		locked.UnlockNowDugme = Button("UnlockNowDugme", locked.gameObject, 0, -3, 4);
		locked.OkDugme = Button("OKDugmeStivenLocked", locked.gameObject, 0, -6, 4);
		Moga<EkranZaStivenaLockedMoga>(locked.gameObject, 2);
		OtkljucanStevaPrvaScena unlocked = Script<OtkljucanStevaPrvaScena>("EkranZaStivenaUnlocked", null, 0, 0, -2);
		Blocker("Zatamni", unlocked.gameObject);
		Button("xDugmeStiven", unlocked.gameObject, 12, -6);
		Button("OKEkranZaStivenaUnlocked", unlocked.gameObject, 0, -5, 4);
		Moga<EkranZaStivenaUnlockedMoga>(unlocked.gameObject, 2);

		// Ekran4's pop-ups: before the video (one booster picture shows at a time), daily reward, no lives.
		EkranPredReklameSkripta pred = Script<EkranPredReklameSkripta>("EkranPredReklame", null, 0, 0, -2);
		Blocker("Zatamni", pred.gameObject);
		Button("UgasiDijalogDugme", pred.gameObject, 10, -6);
		Button("OKEkranPredReklameDugme", pred.gameObject, -5, -3, 4);
		// These three pictures are children of the pre-video pop-up but are stored on Ekran4,
		// which picks among them.
		e4.SlicicaBoosterHealth = Button("BoosterZaVideoSlicica1", pred.gameObject, -4, 4, 2, 2);
		e4.SlicicaBoosterStit = Button("BoosterZaVideoSlicica2", pred.gameObject, -4, 4, 2, 2);
		e4.SlicicaBoosterMacevi = Button("BoosterZaVideoSlicica3", pred.gameObject, -4, 4, 2, 2);
		Moga<EkranPredReklameMoga>(pred.gameObject, 2);
		// This pop-up at z -1 has no blocker, unlike the others here.
		EkranZaNagradniBooster nagr = Script<EkranZaNagradniBooster>("NagradniEkranZaBoostere", null, 0, 0, -1);
		Button("NagradniGledajVideo", nagr.gameObject, 0, -2, 4);
		Button("NagradniZatvori", nagr.gameObject, 12, 7);
		Moga<EkranZaNagradniBoosterMoga>(nagr.gameObject, 2);
		NoMoreLivesEkran noMore = Script<NoMoreLivesEkran>("NoMoreLivesEkran", null, 0, 0, -2);
		Blocker("Zatamni", noMore.gameObject);
		Button("AskFriendsDugme", noMore.gameObject, -6, -2, 4);
		Button("GetMoreDugme", noMore.gameObject, 6, -2, 4);
		Button("xDugme", noMore.gameObject, 13, 6);
		Moga<NoMoreLivesEkranMoga>(noMore.gameObject, 2);

		// Life and ad dialogs, over any of Ekran1 to Ekran4 (whose scripts also take their buttons).
		GameObject gledaj = Script<EkranGledajVideoDaDobijesZivot>("EkranGledajVideoDaDobijesZivot", null, 0, 0, -2).gameObject;
		Blocker("Zatamni", gledaj);
		Button("OKEkranGledajVideoDaDobijesZivot", gledaj, 0, -4, 4);
		Button("UgasiDijalogEkranGledajVideoDaDobijesZivot", gledaj, 10, 6);
		Button("SlicicaSrculencaDugme", gledaj, 0, 0, 3, 3);
		// The z values -2, -3 and -4 stack these dialogs: not-online over no-video over
		// watch-video.
		GameObject nema = Script<EkranNemaVideoOglasa>("EkranNemaVideoOglasa", null, 0, 0, -3).gameObject;
		Blocker("Zatamni", nema);
		Button("OKEkranNemaVideoOglasa", nema, -5, -6, 4);
		Button("UgasiDijalogEkranNemaVideoOglasa", nema, -10, 6);
		GameObject nije = Script<EkranNijeOnline>("EkranNijeOnline", null, 0, 0, -4).gameObject;
		Blocker("Zatamni", nije);
		Button("OKEkranNijeOnline", nije, 5, -7, 4);
		Button("UgasiDijalogEkranNijeOnline", nije, -13, 3);

		EkranMogaHelp help = Script<EkranMogaHelp>("EkranMogaHelp");
		// The buy screen is filled here because it is not in the Wire list; it is switched off
		// with the rest.
		GameObject kupi = Fill(Script<EkranBuyFullGame>("EkranBuyFullGame", null, 0, 0, -2)).gameObject;
		GlavnaPrviMeni glavna = Script<GlavnaPrviMeni>("GlavnaPrviMeni");
		MogaPrvaScena moga = Script<MogaPrvaScena>("MogaPrvaScena");

		// Fields named alike in several scripts point at the same object; the rest only need to exist.
		Dictionary<string, GameObject> n = new Dictionary<string, GameObject>();
		// Each alias maps to the same object, so a script whose field is named ZvukGame and one
		// whose field is named ZvuciHolder both get the sounds holder.
		Name(n, zvuci.gameObject, "ZvukGame", "ZvuciHolder");
		Name(n, kom, "KomunikacijaGame");
		Name(n, tajmer.gameObject, "TimeGame");
		Name(n, muzika, "PozadinskaPrvi", "Muzika");
		Name(n, e1.gameObject, "Ekran1", "PrviEkran");
		Name(n, e2.gameObject, "Ekran2", "DrugiEkran");
		Name(n, e3.gameObject, "Ekran3", "TreciEkran");
		Name(n, e4.gameObject, "Ekran4", "CetvrtiEkran");
		Name(n, g, "GoogleEkran", "EkranGooglePlus");
		Name(n, fb, "FacebookEkran", "EkranFacebook");
		Name(n, lb, "LeaderBoardEkran", "EkranLeaderboard");
		Name(n, credits.gameObject, "EkranCredits", "CreditsEkran");
		Name(n, set.gameObject, "SettingsEkran", "EkranSettings");
		Name(n, jez.gameObject, "JeziciEkran", "JezikEkran", "EkranJezici");
		Name(n, zastava, "JeziciDugme");
		Name(n, locked.gameObject, "EkranZaStivenaLocked", "EkranZaStivena");
		Name(n, unlocked.gameObject, "EkranZaStivenaUnlocked", "EkranzaOtkljucanogStivena");
		Name(n, pred.gameObject, "EkranPredReklame");
		Name(n, nagr.gameObject, "EkranZaNagradniBooster", "NagradniEkranZaBoostere");
		Name(n, noMore.gameObject, "EkranNoMoreLives", "NoMoreEkran");
		Name(n, gledaj, "EkranGledajVideoDaDobijesZivot");
		Name(n, nema, "EkranNemaVideoOglasa");
		Name(n, nije, "EkranNijeOnline");
		Name(n, help.gameObject, "EkranMogaHelp", "MogaHelpEkran");
		Name(n, e1.MogaHelpDugme, "MogaHelpDugme");
		Name(n, monsteri, "MonsteriInterfejs");
		Name(n, m1, "MogaPrviEkran");
		Name(n, m2, "MogaEkran2");
		// These three gamepad children are created here so they can be registered under their
		// field names at once.
		Name(n, Moga<EkranGledajVideoDaDobijesZivotMoga>(gledaj, 2), "MogaEkranGledajVideoDaDobijesZivot");
		Name(n, Moga<EkranNemaVideoOglasaMoga>(nema, 2), "MogaEkranNemaVideoOglasa");
		Name(n, Moga<EkranNijeOnlineMoga>(nije, 2), "MogaEkranNijeOnline");
		// Wire keeps any field already set, so hand assignments such as e1.PlayDugme or
		// locked.XDugme survive. It then fills every field named in n, and Fill handles the rest.
		foreach (Component s in new Component[] { kom.GetComponent<Komunikacija>(), e1, e2, e3, e4, g.GetComponent<GoogleEkran>(),
			fb.GetComponent<FacebookEkran>(), lb.GetComponent<LeaderBoardEkran>(), credits, set, jez, locked, unlocked, pred, nagr,
			noMore, help, glavna, moga })
			Wire(s, n);
		// This runs after the Wire loop, so it reads each screen's ZivotiSrce as Wire and Fill
		// left it.
		tajmer.ZivotiSrce = new[] { e1.ZivotiSrce, e2.ZivotiSrce, e4.ZivotiSrce };

		// MogaEkrani: the screens' gamepad children by screen index (14 the daily reward, 18 the help itself).
		string[] mogaImena = { "Ekran1Moga", "Ekran2Moga", "Ekran3Moga", "Ekran4Moga", "EkranCreditsMoga", "EkranFacebookMoga",
			"EkranGooglePlusMoga", "EkranSettingsMoga", "EkranJeziciMoga", "EkranLeaderboardMoga", "EkranGledajVideoDaDobijesZivotMoga",
			"EkranNemaVideoOglasaMoga", "EkranNijeOnlineMoga", "EkranPredReklameMoga", "EkranZaNagradniBoosterMoga",
			"EkranZaStivenaLockedMoga", "EkranZaStivenaUnlockedMoga", "NoMoreLivesEkranMoga" };
		moga.MogaEkrani = new GameObject[19];
		// Moga names each gamepad child after its type, so these type names find them. The lookup
		// runs before the screens are switched off below.
		for (int i = 0; i < 18; i++) moga.MogaEkrani[i] = Host.FindAny(mogaImena[i]);
		moga.MogaEkrani[18] = help.gameObject;

		// MogaHelpDugme and the door are switched off along with the screens and pop-ups.
		foreach (GameObject o in new[] { e1.gameObject, e2.gameObject, e3.gameObject, e4.gameObject, g, fb, lb, credits.gameObject,
			set.gameObject, jez.gameObject, locked.gameObject, unlocked.gameObject, pred.gameObject, nagr.gameObject, noMore.gameObject,
			gledaj, nema, nije, help.gameObject, kupi, e1.MogaHelpDugme, e4.Vrata })
			o.SetActive(false);
		// The Check children start hidden under every level button that has one.
		foreach (GameObject o in e2.CheckCmarCi) o.SetActive(false);
	}

	/// <summary>A login prompt: Back and LogIn, and its gamepad child.</summary>
	static GameObject Prompt<T, TMoga>(string name) where T : Component where TMoga : Component
	{
		// The prompt's two buttons get two gamepad highlights; the object is returned so it can be
		// registered by name and switched off.
		GameObject ekran = Script<T>(name).gameObject;
		Button("BackDugme", ekran, -15, 8);
		Button("LogInDugme", ekran, 0, -3, 4);
		Moga<TMoga>(ekran, 2);
		return ekran;
	}
	/// <summary>A pop-up's background, as wide as the view just behind its buttons, that takes taps.</summary>
	static void Blocker(string name, GameObject popup) { Button(name, popup, 0, 0, 36, 20, 0.5f); }

	static void Name(Dictionary<string, GameObject> n, GameObject o, params string[] fields)
	{
		// A name set a second time keeps the last object given.
		foreach (string f in fields) n[f] = o;
	}

	/// <summary>Sets every unset public field named in n (a component field gets that object's
	/// component), then Fill; Komunikacija is not filled (its UmreoEkran belongs to the game scene).</summary>
	static void Wire(Component s, Dictionary<string, GameObject> n)
	{
		foreach (FieldInfo f in s.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			GameObject o;
			// A field is skipped when n has no entry for its name, or when it already holds a
			// Unity object. The cast to UnityEngine.Object uses Unity's comparison, so a destroyed
			// reference counts as unset.
			if (!n.TryGetValue(f.Name, out o) || (f.GetValue(s) as Object) != null) continue;
			// A GameObject field takes the object itself; any other field takes that object's
			// component of the field's type. For example, a TajmerZivota field named TimeGame
			// would get the timer. When no such component exists, v is null and the field is left
			// for Fill.
			object v = f.FieldType == typeof(GameObject) ? o : o.GetComponent(f.FieldType);
			if (v != null) f.SetValue(s, v);
		}
		// Fill runs after the wiring, so only fields that Wire could not set get placeholder
		// children.
		if (!(s is Komunikacija)) Fill(s);
	}
}

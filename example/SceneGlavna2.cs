/*
 * Builds the game scene in code. It makes the camera with its HUD and button editor, the player,
 * the monster holder, the spawners and the background, then the pause and settings menus, the
 * tutorial, the death and end-of-level pop-ups, and the gamepad hub. Each script gets what it
 * needs through its public fields, and Fill then gives each field still left null a child object
 * of its own. Order matters: a script's buttons are made before it takes them, and a pop-up's
 * buttons and gamepad child are added before it is switched off. The gamepad hub is built last
 * because it takes every pop-up's gamepad child.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>"Glavna2", the game. The camera stands at z -60 (the HUD editor pins buttons at z -49,
	/// crates fall at -48, enemies walk at -39) and carries the HUD; its child 4 is the HUD editor,
	/// which the pause menu opens by index. Pop-ups stand in front of the HUD (smaller z). The
	/// tutorial runs at load; the crate and monster spawners stay off until it ends.</summary>
	static void BuildGlavna2()
	{
		// MainCamera puts the camera at z -10; moving it to -60 means the HUD children below, at
		// local z 11, sit at world z -49.
		Camera cam = MainCamera();
		GameObject kam = cam.gameObject;
		kam.transform.position = new Vector3(0, 0, -60);
		// Prati shakes the camera's parent ("ShakeCam"), so the shake adds to the follow.
		kam.transform.parent = Obj("KameraTresenje").transform;
		// The ad object is created only when FindAny returns null for that name, so one already
		// present is not made a second time.
		if (Host.FindAny("AddColonyRenvoriaGame") == null) Script<AdColonyRenvoria>("AddColonyRenvoriaGame");
		Script<Moga_ControllerManager>("MogaControllerManager");
		Komunikacija kom = Script<Komunikacija>("Komunikacija");
		// Only this scene sets PrvaScena; the menu scene builds its Komunikacija without touching
		// it.
		kom.PrvaScena = false;

		// HUD: camera children 0 to 4 in this order (PauseMenu opens child 4).
		GameObject levo = Obj("DugmiciSveLevo", kam, -17, -7, 11);
		GameObject desno = Obj("DugmiciSveDesno", kam, 17, -7, 11);
		// pauzaDugme, levo and desno are handed to the gamepad hub at the end as the HUD parts it
		// reactivates.
		GameObject pauzaDugme = Button("PauzaDugme6", kam, 16, 8.5f, 1.5f, 1.5f, 11);
		GameObject skip = Button("DugmeSkipTutorial", kam, 0, 8.5f, 4, 1.5f, 11);
		// At local z 9 the editor stands at world z -51, two units in front of the HUD buttons.
		GameObject editor = Script<PodesavanjeDugmica>("PodesavanjeDugmica", kam, 0, 0, 9).gameObject;
		Button("OK", editor, 0, -3);
		// The editor is switched off only after its OK button is added, so it starts hidden until
		// the pause menu opens it.
		editor.SetActive(false);
		// These buttons are children of the two groups, so their positions are relative. The left
		// pair lands at world x -14.5 and -10.5, y -7; the shoot and swap buttons at x 14.5 and
		// 10.5; and the booster row at y -3. Moving a group moves its buttons with it.
		Transform dLevo = Button("DugmeLevo", levo, 2.5f, 0, 3, 3).transform;
		Transform dDesno = Button("DugmeDesno", levo, 6.5f, 0, 3, 3).transform;
		Transform dPucaj = Button("DugmePucaj", desno, -2.5f, 0, 3, 3).transform;
		Transform dMenjaj = Button("DugmeMenjajOruzja", desno, -6.5f, 0, 3, 3).transform;
		Transform dMacevi = Button("DugmeBoosterMacevi", desno, -2.5f, 4, 2.5f, 2.5f).transform;
		Transform dStit = Button("DugmeBoosterStit", desno, -5.5f, 4, 2.5f, 2.5f).transform;
		Transform dHeal = Button("DugmeBoosterHeal", desno, -8.5f, 4, 2.5f, 2.5f).transform;
		// At local z 100 the sky stands at world z 40, behind everything else in the scene.
		Script<PomerajSeKaoKamera>("Nebo", kam, 0, 0, 100).Kamera = cam;

		// The sounds: PustiZvuk(1) is the click; the music is picked from Muzika.
		ZvuciGlavnaScena zvuci = Script<ZvuciGlavnaScena>("SoundHolder");
		// Each source is its own child of SoundHolder. The same Zvuci array is later handed to
		// Settings, so both scripts work on the same two sources.
		zvuci.Zvuci = new[] { Obj("Klik", zvuci.gameObject).AddComponent<AudioSource>(), Obj("Zvuk2", zvuci.gameObject).AddComponent<AudioSource>() };
		zvuci.Muzika = new[] { Obj("Muzika1", zvuci.gameObject).AddComponent<AudioSource>(), Obj("Muzika2", zvuci.gameObject).AddComponent<AudioSource>() };
		// This holder is passed as ZvukGame or SoundHolder to the pause menu, Settings and every
		// end-of-level pop-up.
		GameObject zvuk = zvuci.gameObject;

		// The world: the player, the monsters' holder (shots hit its children), crates, background.
		PomerajBrusa brusSkripta = Script<PomerajBrusa>("Brus", null, 0, -4, -45);
		brusSkripta.DugmeLevo = dLevo;
		brusSkripta.DugmeDesno = dDesno;
		GameObject brus = brusSkripta.gameObject;
		// One object serves as the shooting script's holder, the spawner's monster parent
		// (TatkoNaMonstere), the crate script's TatkoNaSvi, and the MonsteriSvi of the death and
		// score screens.
		ZaOruzjePucanjeMonstere pucaj = Script<ZaOruzjePucanjeMonstere>("Monsteri");
		pucaj.Igrac = brus;
		pucaj.DugmePucaj = dPucaj; pucaj.DugmeMenjajOruzja = dMenjaj;
		pucaj.DugmeBoosterHeal = dHeal; pucaj.DugmeBoosterStit = dStit; pucaj.DugmeBoosterMacevi = dMacevi;
		GameObject monsteri = pucaj.gameObject;
		// Crates are parented here; the crate script and the tutorial both receive this holder.
		GameObject kutije = Obj("Kutije");
		// A level sends five monsters (the tutorial's enemy), one every 3 s.
		InstanciranjeMonstera spawner = Script<InstanciranjeMonstera>("InstanciranjeMonstera");
		spawner.BrojMonstera = 5;
		spawner.TatkoNaMonstere = monsteri;
		spawner.Igrac = brus;
		// Switched off so no monster spawns during the tutorial; the tutorial receives this object
		// and turns it back on.
		spawner.gameObject.SetActive(false);
		SkriptaZaOruzja oruzja = Script<SkriptaZaOruzja>("InstanciranjeOruzja");
		oruzja.gameObject.SetActive(false);
		// 63 crate slots every 3 units, x -93 to 93, as the drop code counts them.
		oruzja.GranicaIgralistaLevo = -96;
		oruzja.GranicaIgralistaDesno = 94;
		oruzja.TatkoZaKutije = kutije;
		oruzja.TatkoNaSvi = monsteri;
		oruzja.Igrac = brus;
		// One crate per weapon column 0 to 10 (column 0 has weight 0); the child falls ("Pad") to the
		// ground at its own slot and blinks out.
		oruzja.PrefabKutije = new GameObject[11];
		for (int i = 0; i < 11; i++)
		{
			oruzja.PrefabKutije[i] = Host.Prefab("Kutija" + i);
			// Each crate prefab gets an "Oruzje" child carrying CekajIDeaktivirajKutiju; its "Pad"
			// clip ends four units below the crate.
			Obj("Oruzje" + i, oruzja.PrefabKutije[i]).AddComponent<CekajIDeaktivirajKutiju>().animation["Pad"].endLocalPosition = new Vector3(0, -4, 0);
		}
		// A camera child at (0, 8.5, 11) lands at world y 8.5, z -49, the same row as the pause
		// and skip buttons.
		MenjanjeOruzjaHud hud = Script<MenjanjeOruzjaHud>("OruzjaHUD", kam, 0, 8.5f, 11);
		hud.OruzjaHUD = new GameObject[10];
		// Only the first entry (the normal weapon) shows until a weapon changes.
		for (int i = 0; i < 10; i++) { hud.OruzjaHUD[i] = Obj("HUDOruzje" + (i + 1), hud.gameObject); hud.OruzjaHUD[i].SetActive(i == 0); }
		pucaj.OruzjaHud = hud;
		PozadinaParalax paralax = Script<PozadinaParalax>("Pozadina", null, 0, 0, 20);
		paralax.Igrac = brus.transform;
		// Fill returns the script, so the loop on the next line reads the six level objects that
		// Fill gave it if they were unset. Without Fill those fields would be null and SetActive
		// would throw.
		PodesiPozadinu pozadina = Fill(Script<PodesiPozadinu>("PodesiPozadinu"));
		foreach (GameObject g in new[] { pozadina.MaskaZaRonjenje, pozadina.Nivo2, pozadina.Nivo3, pozadina.Nivo4, pozadina.Nivo9, pozadina.Nivo12 })
			g.SetActive(false);

		Prati prati = kam.AddComponent<Prati>();
		prati.Igrac = brus;
		prati.DugmiciSveLevo = levo;
		prati.DugmiciSveDesno = desno;
		// Fill runs after the explicit assignments, so only the fields still unset get a
		// placeholder child. Run first, it would make children for Igrac and the groups, which the
		// assignments would then orphan.
		Fill(prati);

		// Pause: OtvoriPauzu (Escape, PauzaDugme6, MogaPauza) opens PauseMenu, which opens Settings.
		OtvoriPauzu otvori = Script<OtvoriPauzu>("Pauza", null, 0, 0, -52);
		PauseMenu pauza = Script<PauseMenu>("PauseMenu", otvori.gameObject);
		otvori.Dete = pauza.gameObject;
		pauza.KomunikacijaGame = kom.gameObject;
		pauza.SoundHolder = zvuk;
		Button("ResumeDugme", pauza.gameObject, 0, 3);
		Button("SettingsDugme", pauza.gameObject, -5, -1);
		Button("MainMenuDugme", pauza.gameObject, 0, -1);
		Button("RestartDugme", pauza.gameObject, 5, -1);
		Button("xDugme5", pauza.gameObject, 9, 6);
		Button("ZPodesavanjaDugme", pauza.gameObject, -9, 6);
		GameObject pauzaMoga = Moga<PauzaMoga>(pauza.gameObject, 5);

		// Settings is a child of the pause menu at local z -2, so it stands at world z -54, in
		// front of it.
		Settings settings = Script<Settings>("Settings", pauza.gameObject, 0, 0, -2);
		pauza.Settings = settings.gameObject;
		kom.SettingsEkran = settings.gameObject;
		GameObject s = settings.gameObject;
		// The On object is a child of the Music button. The next line parents Off to On's parent,
		// which is that same button, so each button holds its On and Off pair side by side.
		settings.MusicOnDugme = Obj("MusicOn", Button("Music", s, -6, 2));
		settings.MusicOffDugme = Obj("MusicOff", settings.MusicOnDugme.transform.parent.gameObject);
		settings.SoundOnDugme = Obj("SoundOn", Button("Sounds", s, 0, 2));
		settings.SoundOffDugme = Obj("SoundOff", settings.SoundOnDugme.transform.parent.gameObject);
		settings.VibrationOnDugme = Obj("VibrationOn", Button("Vibration", s, 6, 2));
		settings.VibrationOffDugme = Obj("VibrationOff", settings.VibrationOnDugme.transform.parent.gameObject);
		settings.SliderParent = Obj("SliderParent", s, 0, -1);
		settings.Slider = Button("Slider", settings.SliderParent, -0.84f, 0, 1, 1);
		settings.JeziciDugme = Button("Language", s, -6, -4);
		settings.FacebookDugme = Button("FacebookSet", s, -4.5f, -5.9f);
		settings.GoogleDugme = Button("Google+Set", s, 4.5f, -5.9f);
		Button("BackDugme", s, 12, 7);
		// Settings shares the array created above, not a copy of its sources.
		settings.Zvuci = zvuci.Zvuci;
		settings.ZvuciHolder = zvuk;
		Fill(settings);
		GameObject settingsMoga = Moga<SettingsMoga>(s, 7);
		// Settings goes off first, then its parent the pause menu, so both stay hidden until
		// OtvoriPauzu opens them.
		s.SetActive(false);
		pauza.gameObject.SetActive(false);

		// The tutorial: its crate and enemy are prefabs; it switches the spawners on when it ends.
		TutorialSkripta tut = Script<TutorialSkripta>("Tutorial");
		tut.ObjekatZaInstanciranjeMonstera = spawner.gameObject;
		tut.ObjekatZaInstanciranjeOruzja = oruzja.gameObject;
		tut.ObjekatZaOruzjaPucanjeMonstere = monsteri;
		tut.Igrac = brus;
		tut.TatkoNaOruzja = kutije.transform;
		tut.tutorialKutija = Host.Prefab("TutorialKutija");
		// The tutorial crate prefab gets a "TutorialOruzje" child, matching the "Oruzje" children
		// of the level crates.
		Obj("TutorialOruzje", tut.tutorialKutija);
		tut.tutorialNeprijatelj = Host.Prefab("TutorialNeprijatelj");
		// Setting the prefab's own position means every copy of it starts at y -4, level with the
		// player, and at z -39.
		tut.tutorialNeprijatelj.transform.position = new Vector3(0, -4, -39);
		spawner.PrefabMonstera = tut.tutorialNeprijatelj;
		tut.DugmeLevo = dLevo; tut.DugmeDesno = dDesno; tut.DugmePucaj = dPucaj; tut.DugmeMenjajOruzja = dMenjaj;
		tut.DugmeBoosterMacevi = dMacevi; tut.DugmeBoosterStit = dStit; tut.DugmeBoosterHeal = dHeal;
		tut.DugmeSkipTutorial = skip;
		// A 36 by 20 picture at local z 8 stands at world z -52, in front of the HUD. It starts
		// off.
		tut.SlikaTutorijala = Button("SlikaTutorijala", kam, 0, 0, 36, 20, 8);
		tut.SlikaTutorijala.SetActive(false);
		tut.Dijalog = Obj("Dijalog", tut.gameObject);
		tut.Dijalog.SetActive(false);
		Fill(tut);
		pucaj.TutorijalObjekat = tut.gameObject;

		// The death screen and its sub-dialogs (continue, watch a video, offline, no video).
		UmreoSkripta umreo = Script<UmreoSkripta>("UmreoEkran", null, 0, 0, -52);
		// The chained assignment gives Komunikacija and the shooting script the same death screen.
		kom.UmreoEkran = pucaj.UmreoEkran = umreo.gameObject;
		umreo.MonsteriSvi = monsteri;
		umreo.ZvukGame = zvuk;
		// The four sub-dialogs are children of the death screen, so switching it off hides them as
		// well. Each one gets its own gamepad child.
		umreo.ContinueEkran = Script<MeniSkriptaZaMogu>("ContinueEkran", umreo.gameObject).gameObject;
		Button("UmroContinueDugme", umreo.ContinueEkran, -4, -3, 4, 1.5f);
		Button("UmroEndGameDugme", umreo.ContinueEkran, 4, -3, 4, 1.5f);
		GameObject continueMoga = Moga<ContinueEkranMoga>(umreo.ContinueEkran, 2);
		umreo.GledajVideoEkran = Script<EGledajVideoZaZivot>("GledajVideoEkran", umreo.gameObject).gameObject;
		Button("UmroGledajVideoDugme", umreo.GledajVideoEkran, 4, -3, 4, 1.5f);
		Button("UmroNeGledajVideoDugme", umreo.GledajVideoEkran, -4, -3, 4, 1.5f);
		GameObject gledajMoga = Moga<GledajVideoZaZivotMoga>(umreo.GledajVideoEkran, 2);
		umreo.NijeOnlineEkran = Script<ENijeOnlineSkriptaMoga>("NijeOnlineEkran", umreo.gameObject).gameObject;
		Button("UmroOkNijeOnlineDugme", umreo.NijeOnlineEkran, 0, -3, 4, 1.5f);
		GameObject nijeOnlineMoga = Moga<NijeOnlineEkranMoga>(umreo.NijeOnlineEkran, 2);
		umreo.NemaOglasaEkran = Script<ENemaOglasaMogaGlavna>("NemaOglasaEkran", umreo.gameObject).gameObject;
		Button("UmroOkNemaOglasaDugme", umreo.NemaOglasaEkran, 0, -3, 4, 1.5f);
		GameObject nemaOglasaMoga = Moga<NemaVideoOglasaMoga>(umreo.NemaOglasaEkran, 2);

		// End of level: score, then the like, tweet and rate prompts, then passed or failed.
		HighscoreEkran high = Script<HighscoreEkran>("HighscoreEkran", null, 0, 0, -52);
		// The score screen is reachable from both the death screen and the shooting script through
		// this one object.
		umreo.HighscoreEkran = pucaj.HighscoreEkran = high.gameObject;
		high.ZvukGame = zvuk;
		high.Brus = brus;
		high.MonsteriSvi = monsteri;
		Button("ContinueDugme", high.gameObject, 4, -4, 4, 1.5f);
		Button("FacebookDugme", high.gameObject, -4, -4, 4, 1.5f);
		Button("xDugme", high.gameObject, 9, 6);
		GameObject highMoga = Moga<HighScoreMoga>(high.gameObject, 3);
		FacebookLike like = Script<FacebookLike>("FacebookLike", null, 0, 0, -52);
		high.LikeEkran = like.gameObject;
		like.ZvukGame = zvuk;
		Button("LikeDugme", like.gameObject, -4, -3, 4, 1.5f);
		Button("NoTnxDugme", like.gameObject, 4, -3, 4, 1.5f);
		Button("xDugme", like.gameObject, 9, 6);
		GameObject likeMoga = Moga<FacebookLikeMoga>(like.gameObject, 3);
		TweetEkran tweet = Script<TweetEkran>("TweetEkran", null, 0, 0, -52);
		RateEkran rate = Script<RateEkran>("RateEkran", null, 0, 0, -52);
		ProsaoNivoEkran prosao = Script<ProsaoNivoEkran>("ProsaoNivoEkran", null, 0, 0, -52);
		UmreoSigurnoEkran sigurno = Script<UmreoSigurnoEkran>("UmreoSigurnoEkran", null, 0, 0, -52);
		// The array is typed from tweet, so rate is handled as a TweetEkran and gets the same
		// fields and button layout.
		foreach (TweetEkran t in new[] { tweet, rate })
		{
			// The prefix sets the button names. For rate the loop makes RateDugme, RateNoTnxDugme
			// and RatexDugme; for tweet, TweetDugme, TweetNoTnxDugme and TweetxDugme.
			string ime = t == rate ? "Rate" : "Tweet";
			t.ZvukGame = zvuk;
			t.ProsaoEkran = prosao.gameObject;
			t.NijeProsaoEkran = sigurno.gameObject;
			Button(ime + "Dugme", t.gameObject, -4, -3, 4, 1.5f);
			Button(ime + "NoTnxDugme", t.gameObject, 4, -3, 4, 1.5f);
			Button(ime + "xDugme", t.gameObject, 9, 6);
		}
		GameObject tweetMoga = Moga<TweetMoga>(tweet.gameObject, 3);
		GameObject rateMoga = Moga<RateMoga>(rate.gameObject, 3);
		high.TweetEkran = tweet.gameObject;
		high.RateEkran = rate.gameObject;
		// The chained assignments point the score screen and the like prompt at the same passed
		// and failed screens.
		high.ProsaoLevelEkran = like.ProsaoEkran = prosao.gameObject;
		high.NijeProsaoEkran = like.NijeProsaoEkran = sigurno.gameObject;
		// Fill runs last so it does not give placeholders to the screens just assigned.
		Fill(high);
		prosao.ZvukGame = sigurno.ZvukGame = zvuk;
		Button("ProsaoLevelsDugme", prosao.gameObject, -6, -3, 4, 1.5f);
		Button("ProsaoRestartDugme", prosao.gameObject, 0, -3, 4, 1.5f);
		Button("ProsaoContinueDugme", prosao.gameObject, 6, -3, 4, 1.5f);
		GameObject prosaoMoga = Moga<ProsaoNivoEkranMoga>(prosao.gameObject, 3);
		Button("UmreoSigurnoLevelsDugme", sigurno.gameObject, -4, -3, 4, 1.5f);
		Button("UmreoSigurnoRestartDugme", sigurno.gameObject, 4, -3, 4, 1.5f);
		GameObject sigurnoMoga = Moga<UmreoSigurnoMoga>(sigurno.gameObject, 2);
		// At z -54 the unlock notice stands in front of the -52 passed-level screen it opens from.
		// The next two lines link them both ways.
		OtkljucanStiven stiven = Script<OtkljucanStiven>("OtkljucanStiven", null, 0, 0, -54);
		prosao.OtkljucanStivenEkran = stiven.gameObject;
		stiven.ProsaoNivoEkran = prosao.gameObject;
		stiven.ZvukGame = zvuk;
		Button("xDugmeStiven", stiven.gameObject, 9, 6);
		GameObject stivenMoga = Moga<StivenEkranMoga>(stiven.gameObject, 1);
		// Everything is switched off in one pass after all buttons and gamepad children exist.
		// Each pop-up then shows only when the flow above opens it.
		foreach (GameObject g in new[] { umreo.gameObject, umreo.ContinueEkran, umreo.GledajVideoEkran, umreo.NijeOnlineEkran, umreo.NemaOglasaEkran,
			high.gameObject, like.gameObject, tweet.gameObject, rate.gameObject, prosao.gameObject, sigurno.gameObject, stiven.gameObject })
			g.SetActive(false);

		// The gamepad: MogaEkrani by the index each pop-up takes (MogaGlavnaScena.MogaAktivanEkran).
		MogaGlavnaScena moga = Script<MogaGlavnaScena>("MogaGlavna");
		tut.Moga = moga.gameObject;
		moga.Tutorijal = tut;
		moga.MrdajBrusa = brusSkripta;
		moga.PucajMenjajBoosteri = pucaj;
		moga.Pauza = otvori.gameObject;
		otvori.mogaglavna = moga;
		moga.deloviHUDaZaAktivaciju = new[] { levo, desno, pauzaDugme };
		// The position in this array is a pop-up's index: 0 is the pause menu, 1 Settings, 9 the
		// score screen and 12 the rate prompt. Reordering this array shifts every index.
		moga.MogaEkrani = new[] { pauzaMoga, settingsMoga, continueMoga, gledajMoga, nijeOnlineMoga, nemaOglasaMoga, prosaoMoga,
			stivenMoga, sigurnoMoga, highMoga, likeMoga, tweetMoga, rateMoga };
	}}

// The start: the host that Unity would be. It builds the scenes in code with their inspector
// values, runs frames, and turns typed lines into a player's touches and the physics messages.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using MadLevelManager;

public static class Game {
	public static GameObject[] lorries;
	public static VehType vehType = VehType.FourWheeler;

	static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			Run(line);
		}
	}

	public static void Start () {
		Host.Reset();
		RCCCarControllerV2.isReady = false;
		MadLevel.levelNames = Enumerable.Range(1, 5).Select(n => "Level" + n).ToList();
		Host.scenes["Splash"] = Splash;
		Host.scenes["MainMenu"] = MainMenu;
		Host.scenes["Garage"] = Garage;
		Host.scenes["LevelSelect"] = () => { };
		Host.scenes["ClearAll"] = () => Add<ClearAll>("ClearAll");
		for (int n = 1; n <= 5; n++) {
			int levelNo = n;
			Host.scenes["Level" + n] = () => Level(levelNo);
		}
		Host.Asset(Lorries);
		Host.LoadScene("Splash");
		Host.Frame(0f);
		MadLevel.LoadLevelByName("MainMenu");
		Host.Frame(0f);
	}

	// One typed line; each but wait and show is followed by a frame, as a touch takes one.
	public static void Run (string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string cmd = w.Length > 0 ? w[0] : "", name = w.Length > 1 ? w[1] : null;
		GameObject target = name == null ? null : Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? GameObject.FindGameObjectWithTag(name);
		if (target == null && (new[] { "click", "press", "release", "enter", "hit" }.Contains(cmd) || cmd == "show" && name != null)) {
			Console.WriteLine("no active object or tag " + name);
			return;
		}
		try {
			switch (cmd) {
			case "click": target.SendMessage("OnClick"); break;
			case "press": target.SendMessage("OnPress", true); break;
			case "release": target.SendMessage("OnPress", false); break;
			case "key" when name == "escape":
				Input.held.Add(KeyCode.Escape);
				Host.Frame(0f);
				Input.held.Clear();
				return;
			case "enter": target.SendMessage("OnTriggerEnter", ColliderTagged(w.Length > 2 ? w[2] : "Player")); break;
			case "hit": target.SendMessage("OnCollisionEnter", new Collision { collider = ColliderTagged(w[2]) }); break;
			case "speed": GameObject.FindGameObjectWithTag("Player").GetComponent<RCCCarControllerV2>().speed = float.Parse(name); break;
			case "wait":
				for (int i = 0; i < Math.Round(float.Parse(name) / 0.1f); i++) Host.Frame(0.1f);
				return;
			case "load": MadLevel.LoadLevelByName(name); break;
			case "show" when target == null:
				Console.WriteLine(string.Join(" ", Host.objects.Where(g => g.activeInHierarchy).Select(g => g.name)));
				return;
			case "show":
				foreach (Component c in target.GetComponents<Component>())
					foreach (var f in c.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).Where(f => f.Name != "name"))
						Console.WriteLine(c.GetType().Name + "." + f.Name + " = " + Text(f.GetValue(c)));
				return;
			case "prefs":
				Console.Write(File.Exists(PlayerPrefs.path) ? File.ReadAllText(PlayerPrefs.path) : "");
				return;
			default:
				Console.WriteLine("unknown command " + line);
				return;
			}
		} catch (Exception e) {
			Console.WriteLine("cannot do " + line + ": " + e.Message);
			return;
		}
		Host.Frame(0f);
	}

	// The collider of the active object with that tag; else one of the world's, such as the road.
	static Collider ColliderTagged (string tag) {
		GameObject found = GameObject.FindGameObjectWithTag(tag);
		if (found && found.GetComponent<Collider>()) return found.GetComponent<Collider>();
		var world = new GameObject(tag) { tag = tag };
		world.SetActive(false);
		return world.AddComponent<Collider>();
	}

	static string Text (object v) {
		if (v is UnityEngine.Object o) return o ? o.name ?? o.GetType().Name : "null";
		if (v is Array a) return "[" + string.Join(", ", a.Cast<object>().Select(Text)) + "]";
		return v == null ? "null" : v.ToString();
	}

	static GameObject Make (string name, GameObject parent = null, string tag = "Untagged", bool active = true) {
		var g = new GameObject(name) { tag = tag };
		if (parent) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static T Add<T> (string name, GameObject parent = null, string tag = "Untagged") where T : Component, new() => Make(name, parent, tag).AddComponent<T>();

	static AudioClip Clip (string name) => new AudioClip { name = name };

	static void Panel (string name, GameObject parent, GameObject on, GameObject off) {
		ShowPanel button = Add<ShowPanel>(name, parent);
		button.OnPanel = on;
		button.OffPanel = off;
	}

	static void Lorries () {
		Texture[] paints = new[] { "Yellow", "Red", "Blue" }.Select(c => new Texture { name = c }).ToArray();
		lorries = new GameObject[3];
		for (int id = 1; id <= 3; id++) {
			GameObject veh = Make("Lorry" + id, null, "Player");
			MyVehicleProp prop = veh.AddComponent<MyVehicleProp>();
			prop.vehId = id;
			prop.maxSpeed = 100f + 20f * id;
			prop.handling = 4f + id;
			prop.brake = 5f + id;
			prop.colorId = 1;
			prop.isColorChangeable = prop.isCharAvailable = true;
			prop.vehMaterial = new Material { name = "LorryPaint" + id };
			prop.vehTextures = paints;
			prop.body = Make("Body", veh, "veh_body");
			prop.body.AddComponent<Collider>();
			prop.playerChar = Make("Driver", veh);
			prop.playerChar.AddComponent<Animation>();
			prop.camViews = new[] { Make("Cam1", veh), Make("Cam2", veh, active: false) };
			prop.refSitPos = Make("Seat", veh);
			prop.refStandPos = Make("Standing", veh);
			veh.AddComponent<RCCCarControllerV2>();
			veh.AddComponent<Rigidbody>();
			veh.AddComponent<VehicleControl>();
			veh.AddComponent<Collider>();
			lorries[id - 1] = veh;
		}
	}

	static void Splash () {
		BGMManager bgm = Add<BGMManager>("BGM", tag: "bgm");
		bgm.Gameintro = Clip("Gameintro");
		bgm.LadyScreamClip = Clip("LadyScream");
		bgm.ResultClip = Clip("Result");
		bgm.TrafficHornClip = Clip("TrafficHorn");
		AudioSource music = bgm.gameObject.AddComponent<AudioSource>();
		music.clip = bgm.Gameintro;
		music.loop = true;
		VFXManager vfx = Add<VFXManager>("VFX", tag: "vfx");
		vfx.ButtonClip = Clip("Click");
		vfx.HornClip = Clip("Horn");
		vfx.gameObject.AddComponent<AudioSource>().playOnAwake = false;
		Add<AdManagerScript>("Ads");
	}

	static void MainMenu () {
		RateMeManager rateMe = Add<RateMeManager>("RateMe");
		Add<FbInit>("FB");
		ExitGame exit = Add<ExitGame>("Exit");
		GameObject main = Make("PanelMain");
		GameObject settings = Make("PopupSettings", active: false), credits = Make("PopupCredits", active: false),
			rate = Make("PopupRate", active: false), buyPro = Make("PopupBuyPro", active: false),
			ads = Make("PopupAds", active: false), quit = Make("PopupExit", active: false);
		rateMe.AllPanels = new[] { main };
		rateMe.PanelRate = rate;
		rateMe.PanelAds = ads;
		exit.PopupRate = rate;
		exit.PopupSettings = settings;
		exit.PopupCredits = credits;
		exit.PopupBuyPro = buyPro;
		exit.PopupAds = ads;
		exit.PopupExit = quit;

		Add<PlayButton>("Play", main);
		Panel("Settings", main, settings, null);
		Panel("Credits", main, credits, null);
		Panel("Rate", main, rate, null);
		Panel("BuyPro", main, buyPro, null);
		Panel("MoreGames", main, ads, null);
		Add<MailButton>("Mail", main);
		Add<ShareLinkButton>("Share", main);

		// On the main panel, not in the settings popup, so that its Start runs when the menu starts.
		MusicToggleButton music = Add<MusicToggleButton>("MusicToggle", main);
		music.OnButton = Make("MusicOn", music.gameObject);
		music.OffButton = Make("MusicOff", music.gameObject);
		SelectControlButton[] ctrls = new[] { "CtrlSteer", "CtrlTouch", "CtrlTilt" }.Select(n => Add<SelectControlButton>(n, settings)).ToArray();
		for (int i = 0; i < 3; i++) {
			ctrls[i].gameObject.AddComponent<UIButton>();
			ctrls[i].button = ctrls[i].gameObject;
			ctrls[i].controlID = i + 1;
			ctrls[i].otherbutton = ctrls[(i + 1) % 3].gameObject;
			ctrls[i].extrabutton = ctrls[(i + 2) % 3].gameObject;
		}
		Panel("SettingsClose", settings, null, settings);

		Add<CreditsLoop>("CreditsText", credits);
		Panel("CreditsClose", credits, null, credits);

		RateYesButton rateYes = Add<RateYesButton>("RateYes", rate);
		rateYes.CurrentPanel = rate;
		rateYes.OnPanel = main;
		Panel("RateLater", rate, main, rate);

		Add<OpenURLButton>("BuyProYes", buyPro).url = GameData.proURL;
		Panel("BuyProClose", buyPro, null, buyPro);

		OtherGamesButton other = Add<OtherGamesButton>("OtherGame", ads);
		other.adTexture = other.gameObject.AddComponent<UITexture>();
		other.otherGamesTextures = Enumerable.Range(1, 3).Select(n => new Texture { name = "OtherGame" + n }).ToArray();
		other.otherGameslinks = Enumerable.Range(1, 3).Select(n => "market://details?id=com.example.othergame" + n).ToArray();
		Panel("AdsClose", ads, null, ads);

		Add<QuitYesButton>("QuitYes", quit);
		Panel("QuitNo", quit, null, quit);
	}

	static void Garage () {
		GarageManager garage = Add<GarageManager>("GarageM", tag: "GarageM");
		garage.PlayerVehicles = lorries;
		garage.playerVehRef = Make("VehRef");
		garage.UnlockMsg = Add<UILabel>("UnlockMsg");
		garage.GoButton = Add<GoButton>("Go").gameObject;
		Add<NextVehicleButton>("NextVehicle");
		Add<PrevVehicleButton>("PrevVehicle");
		Add<NextTextureButton>("NextColor");
		Add<PrevTextureButton>("PrevColor");
		Add<BackButton>("Back").levelName = "MainMenu";
	}

	static void Level (int levelNo) {
		// Made first: its Awake spawns the Player that the drive buttons look up in theirs.
		GarredexRCC4WCarManager logic = Add<GarredexRCC4WCarManager>("Logic", tag: "logic");
		GameObject game = Make("PanelGame"), pause = Make("PanelPause", active: false),
			cleared = Make("PanelLevelCleared", active: false), failed = Make("PanelLevelFailed", active: false);
		logic.PlayerVehicles = lorries;
		logic.spawnPoint = Make("SpawnPoint").transform;
		logic.levelNo = levelNo;
		logic.PanelGame = game;
		logic.PanelLevelCleared = cleared;
		logic.PanelLevelFailed = failed;
		logic.DispMsg = Add<UILabel>("DispMsg", game);
		Make("MainCamera").AddComponent<AudioListener>();
		Add<StopBGM>("StopBGM");

		Add<AccelButton>("Accel", game).vehType = vehType;
		Add<BrakeButton>("Brake", game).vehType = vehType;
		Add<LeftButton>("Left", game).vehType = vehType;
		Add<RightButton>("Right", game).vehType = vehType;
		Add<NOSButton>("NOS", game);
		CarControlToggleButton toggle = Add<CarControlToggleButton>("ControlToggle", game);
		toggle.vehType = vehType;
		toggle.PanelPC = Make("PanelPC", game);
		toggle.PanelTouch = Make("PanelTouch", game);
		toggle.PanelTilt = Make("PanelTilt", game);
		Add<ChangeCamButton>("ChangeCam", game);
		Add<HornButton>("Horn", game);
		PauseButton pauseButton = Add<PauseButton>("Pause", game);
		pauseButton.PanelPause = pause;
		pauseButton.PanelGame = game;
		RestartButton restart = Add<RestartButton>("Restart", pause);
		restart.PanelGame = game;
		restart.PanelPause = pause;
		Add<HomeButton>("Home", pause).LevelName = "MainMenu";
		Add<LoadNextLevelButton>("Next", cleared);
		Add<RestartButton>("Retry", failed);

		AutoPassenger passenger = Add<AutoPassenger>("Passenger");
		passenger.HighlightRing = Make("PassengerGlow", passenger.gameObject);
		BusPassenger busPassenger = Add<BusPassenger>("BusPassenger");
		busPassenger.HighlightRing = Make("BusPassengerGlow", busPassenger.gameObject);
		Add<FinishLine>("Finish");
		Add<ObstacleObj>("Rock");
		Add<GoodsObj>("Goods");
		Add<OuterObstacleObj>("Cliff");
		CameraPath path = Add<CameraPath>("TrafficPath");
		path.gameObject.AddComponent<CameraPathAnimator>().animationObject = Make("TrafficCar").transform;
		Add<ObsVehicleTrigger>("TrafficTrigger").camPath = path;
	}
}

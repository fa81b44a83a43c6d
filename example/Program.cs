// The example does Unity's part for the game: it registers the two scenes the code loads, each built
// from the game's own classes, runs the frames and passes the player's typed commands on, one a line:
//   click NAME | slide NAME VALUE | key KEY | aim NAME | wait SECONDS
// After each command it prints what the player would see or hear change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	static Dictionary<string, string> seen = new Dictionary<string, string> ();

	public static void Main ()
	{
		Boot ();
		Console.Write (Report ());
		string line;
		while (Application.isPlaying && (line = Console.ReadLine ()) != null)
			Console.Write (Do (line));
	}

	public static void Boot ()
	{
		seen.Clear ();
		Application.AddLevel ("MainMenu", MainMenu);
		Application.AddLevel ("FPS", FPS);
		Application.LoadLevel ("MainMenu");
		Frame ();
	}

	// One command; returns what the game printed and what changed on the screen.
	public static string Do (string line)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			Command (line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
		} finally {
			Console.SetOut (console);
		}
		return output + Report ();
	}

	static void Command (string[] words)
	{
		string verb = words.Length > 0 ? words [0] : "";
		string name = words.Length > 1 ? words [1] : "";
		float number;
		if (verb == "click" || verb == "slide") {
			dfControl control = Object.FindObjectsOfType<dfControl> ().Where (c => c.name == name).OrderByDescending (c => c.IsVisible).FirstOrDefault ();
			if (control == null) {
				Console.WriteLine ("no control " + name);
			} else if (verb == "click") {
				if (!control.Click ())
					Console.WriteLine (name + " takes no click");
				Frame ();
			} else if (words.Length < 3 || !float.TryParse (words [2], NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
				Console.WriteLine ("slide needs a value");
			} else if (!control.IsVisible || !control.IsInteractive) {
				Console.WriteLine (name + " can't be moved");
			} else {
				dfSlider slider = control.GetComponent<dfSlider> ();
				if (slider)
					slider.Value = number;
				else if (control.GetComponent<dfProgressBar> ())
					control.GetComponent<dfProgressBar> ().Value = number;
				Frame ();
			}
		} else if (verb == "key") {
			KeyCode key;
			if (!Enum.TryParse (name, out key) || !Enum.IsDefined (typeof(KeyCode), key)) {
				Console.WriteLine ("no key " + name);
			} else {
				Input.Hold (key);
				Frame ();
			}
		} else if (verb == "aim") {
			GameObject target = GameObject.Find (name);
			GameObject gun = GameObject.FindGameObjectWithTag ("Player");
			if (target == null || gun == null) {
				Console.WriteLine ("nothing to aim at called " + name);
			} else {
				gun.transform.rotation = Quaternion.LookRotation (target.transform.position - gun.transform.position);
				Frame ();
			}
		} else if (verb == "wait" && float.TryParse (name, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
			for (int i = 0; i < Math.Round (number / PlayerLoop.FrameTime); i++)
				PlayerLoop.Step ();
		} else {
			Console.WriteLine ("commands: click NAME, slide NAME VALUE, key KEY, aim NAME, wait SECONDS");
		}
	}

	// One frame, and one more when it loaded a scene, so that the new scene has started.
	static void Frame ()
	{
		AudioSource old = Object.FindObjectsOfType<AudioSource> ().FirstOrDefault ();
		PlayerLoop.Step ();
		if (old == null || !old)
			PlayerLoop.Step ();
	}

	// What the player sees now, a line a thing.
	public static Dictionary<string, string> Look ()
	{
		Dictionary<string, string> now = new Dictionary<string, string> ();
		now ["scene"] = Application.loadedLevelName;
		now ["time"] = Time.timeScale == 0 ? "frozen" : "running";
		dfControl[] controls = Object.FindObjectsOfType<dfControl> ().Where (c => c.IsVisible).ToArray ();
		now ["panels"] = Names (controls.OfType<dfPanel> ());
		now ["sprites"] = Names (controls.OfType<dfTextureSprite> ());
		now ["controls"] = string.Join (", ", controls.Where (c => c is dfButton || c is dfSlider || c is dfProgressBar).Select (c => c.name + (c.IsInteractive ? "" : " (locked)")));
		foreach (dfLabel label in controls.OfType<dfLabel> ())
			now [label.name] = label.Text;
		foreach (dfRichTextLabel label in controls.OfType<dfRichTextLabel> ())
			now [label.name] = label.Text;
		foreach (dfTextureSprite sprite in controls.OfType<dfTextureSprite> ().Where (s => s.transform.rotation.z != 0))
			now [sprite.name] = "turned " + (int)(2 * Math.Atan2 (sprite.transform.rotation.z, sprite.transform.rotation.w) * 180 / Math.PI) + " degrees";
		foreach (GunHanddle gun in Object.FindObjectsOfType<GunHanddle> ())
			now ["zoom"] = gun.Zoomed ? "x" + gun.ZoomLevel : "off";
		foreach (AudioSource sound in Object.FindObjectsOfType<AudioSource> ())
			now ["volume of " + sound.name] = sound.volume.ToString (CultureInfo.InvariantCulture);
		now ["in sight"] = Names (Object.FindObjectsOfType<Transform> ().Where (InSight));
		foreach (NavMeshAgent agent in Object.FindObjectsOfType<NavMeshAgent> ())
			now [agent.name + " at"] = Math.Round (agent.transform.position.x) + ", " + Math.Round (agent.transform.position.z);
		foreach (Animation animation in Object.FindObjectsOfType<Animation> ().Where (a => a.Playing != null))
			now [animation.name + " plays"] = animation.Playing;
		foreach (Status status in Object.FindObjectsOfType<Status> ())
			now [status.name + " health"] = status.health.ToString (CultureInfo.InvariantCulture);
		return now;
	}

	// Targets, props and what was spawned, while their meshes show.
	static bool InSight (Transform t)
	{
		MeshRenderer mesh = t.GetComponent<MeshRenderer> ();
		return (t.GetComponent<Collider> () || t.parent == null && t.name.EndsWith ("(Clone)")) && (mesh == null || mesh.enabled);
	}

	static string Names (IEnumerable<Component> components)
	{
		string names = string.Join (", ", components.Select (c => c.name));
		return names == "" ? "none" : names;
	}

	static string Report ()
	{
		Dictionary<string, string> now = Look ();
		string changes = string.Concat (now.Where (p => !seen.ContainsKey (p.Key) || seen [p.Key] != p.Value).Select (p => p.Key + ": " + p.Value + "\n"));
		seen = now;
		return changes;
	}

	static GameObject Make (string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}

	static T Control<T> (string name, Component parent, bool visible = true) where T : dfControl, new()
	{
		T control = Make (name, parent == null ? null : parent.gameObject).AddComponent<T> ();
		control.IsVisible = visible;
		return control;
	}

	static void Buttons (Component panel, params string[] names)
	{
		foreach (string name in names)
			Control<dfButton> (name, panel);
	}

	static void MainMenu ()
	{
		Make ("Main Camera", null).AddComponent<AudioSource> ();
		Make ("Missionsmanager", null).AddComponent<Missionsmanager> ();
		dfControl ui = Control<dfControl> ("UI Root", null);
		dfPanel main = Control<dfPanel> ("MainMenuPanel", ui);
		dfPanel options = Control<dfPanel> ("OptionsPanel", ui, false);
		dfPanel missions = Control<dfPanel> ("MissionPanel", ui, false);
		dfPanel brief = Control<dfPanel> ("BriefPanel", ui, false);
		dfPanel quit = Control<dfPanel> ("QuitPanel", ui, false);
		dfPanel loading = Control<dfPanel> ("LoadingPanel", ui, false);

		Buttons (main, "PlayButton", "SettingsButton", "ExitButton", "MoreGamesButton");
		MainMenuPanel menu = main.gameObject.AddComponent<MainMenuPanel> ();
		menu.MainmenuPanel = main;
		menu.OptionPanel = options;
		menu.SelectMissionPanel = missions;
		menu.briefPanel = brief;
		menu.QuitPanel = quit;

		Buttons (options, "BackButton");
		Control<dfProgressBar> ("VolumeBar", options).Value = 1;
		SettingsPanelEvents settings = options.gameObject.AddComponent<SettingsPanelEvents> ();
		settings.MainMenupanel = main;
		settings.SettingsPanel = options;
		options.gameObject.AddComponent<ProgressBarEvents> ();

		dfButton[] levels = new dfButton[4];
		for (int i = 0; i < levels.Length; i++) {
			levels [i] = Control<dfButton> ("Level" + (i + 1) + "Button", missions);
			levels [i].IsInteractive = false;
			levels [i].BackgroundSprite = "locked";
		}
		LevelButtonEvents choice = missions.gameObject.AddComponent<LevelButtonEvents> ();
		choice.briefPanel = brief;
		choice.missionselectionpanel = missions;
		choice.briefLabel = Control<dfRichTextLabel> ("BriefLabel", brief);
		missions.gameObject.AddComponent<PlayerPreferences> ().missionButtons = levels;

		Control<dfButton> ("PlayButton", brief).gameObject.AddComponent<BriefsPlayButton> ();
		Control<dfButton> ("LoadingButton", brief).gameObject.AddComponent<ShowOnClick> ().target = loading;

		Buttons (quit, "YesButton", "NoButton", "RateUsButton");
		QuitButtonEvents quitting = quit.gameObject.AddComponent<QuitButtonEvents> ();
		quitting.MainMenuPanel = main;
		quitting.QuitPanel = quit;

		loading.gameObject.AddComponent<LoadingPanelEvents> ().loadingImage = Control<dfTextureSprite> ("LoadingImage", loading);
	}

	static void FPS ()
	{
		Make ("AudioManager", null).AddComponent<AudioSource> ();
		GameObject gunObject = Make ("Gun", null, 0, 6, -10);
		gunObject.tag = "Player";
		GunHanddle gun = gunObject.AddComponent<GunHanddle> ();
		GameObject actionCamera = Make ("ActionCamera", null);

		dfControl ui = Control<dfControl> ("UI Root", null);
		dfPanel hud = Control<dfPanel> ("HUDPanel", ui);
		dfPanel pause = Control<dfPanel> ("PausePanel", ui, false);
		dfPanel failed = Control<dfPanel> ("FailedPanel", ui, false);
		dfPanel passed = Control<dfPanel> ("PassedPanel", ui, false);

		Buttons (hud, "FireButton", "ZoomButton", "PauseButton");
		FireButtonEvents fire = hud.gameObject.AddComponent<FireButtonEvents> ();
		fire.gunhandle = gun;
		fire.zoomSlider = Control<dfSlider> ("ZoomSlider", hud);
		fire.PausePanel = pause;
		fire.HUDPanel = hud;
		fire.asActionCamera = actionCamera;
		hud.gameObject.AddComponent<TimePanelEvents> ().label = Control<dfLabel> ("TimeLabel", hud);
		dfTextureSprite caution = Control<dfTextureSprite> ("CautionSprite", hud, false);

		Buttons (pause, "ResumeButton", "MenuButton", "RestartButton");
		ResumeButtonEvents resume = pause.gameObject.AddComponent<ResumeButtonEvents> ();
		resume.PausePanel = pause;
		resume.HUDPanel = hud;
		resume.bulletActionCamera = actionCamera;
		Buttons (failed, "RestartButton", "MenuButton");
		failed.gameObject.AddComponent<LevelfailedEvents> ();
		Buttons (passed, "MenuButton", "RestartButton");
		dfButton next = Control<dfButton> ("NextLevelButton", passed);
		passed.gameObject.AddComponent<LevelPassedEvents> ();

		GameObject blast = Prefab ("Blast");
		GameObject[] level = new GameObject[4];
		for (int i = 0; i < level.Length; i++) {
			level [i] = Make ("Level" + (i + 1), null);
			level [i].SetActive (false);
		}
		LoadingObjects loader = Make ("LoadingObjects", null).AddComponent<LoadingObjects> ();
		loader.myObject1 = level [0];
		loader.myObject2 = level [1];
		loader.myObject3 = level [2];
		loader.myObject4 = level [3];

		// Level 1: the bald man and a bystander.
		Hit_Bald bald = Character ("BaldMan", level [0], -2, 15).AddComponent<Hit_Bald> ();
		bald.Passed = passed;
		bald.Failed = failed;
		bald.HUDPanel = hud;
		bald.gunhandle = gun;
		bald.raggedBald = Prefab ("RaggedBald");
		bald.gameObject.AddComponent<Animation> ().clip = new AnimationClip { name = "idle", length = 1 };
		bald.gameObject.AddComponent<AnimsWorking> ();
		Hit_MaxLv1 bystander = Character ("Bystander", level [0], 3, 15).AddComponent<Hit_MaxLv1> ();
		bystander.HUDPanel = hud;
		bystander.missionFailed = failed;
		bystander.raggedMax = Prefab ("RaggedBystander");

		// Level 2: the corrupt cop and the honest cop.
		Hit_BCop corrupt = Character ("CorruptCop", level [1], -2, 15).AddComponent<Hit_BCop> ();
		corrupt.HUDPanel = hud;
		corrupt.missionFailed = failed;
		corrupt.missionPassed = passed;
		corrupt.gunhandle = gun;
		corrupt.raggedBCop = Prefab ("RaggedCorruptCop");
		Hit_GCop honest = Character ("HonestCop", level [1], 3, 15).AddComponent<Hit_GCop> ();
		honest.HUDPanel = hud;
		honest.missionFailed = failed;
		honest.raggedGCop = Prefab ("RaggedHonestCop");
		Make ("Head", honest.gameObject, 3, 2, 15).AddComponent<GCopHeadMovement> ();

		// Level 3: Max, who walks on, and the second criminal.
		GameObject max = Character ("Max", level [2], -6, 18);
		max.AddComponent<SphereCollider> ();
		Hit_Max hitMax = max.AddComponent<Hit_Max> ();
		Hit_Max1 criminal = Character ("Criminal", level [2], -9, 24).AddComponent<Hit_Max1> ();
		hitMax.cautionSprite = criminal.cautionSprite = caution;
		hitMax.HUDPanel = criminal.HUDPanel = hud;
		hitMax.missionFailed = criminal.missionFailed = failed;
		hitMax.missionPassed = criminal.missionPassed = passed;
		hitMax.gunhandle = criminal.gunhandle = gun;
		hitMax.raggedMax = Prefab ("RaggedMax");
		criminal.raggedMax = Prefab ("RaggedCriminal");
		max.AddComponent<Status> ();
		max.AddComponent<Animation> ();
		max.AddComponent<NavMeshAgent> ().speed = 0.5f;
		MaxNavigation walk = max.AddComponent<MaxNavigation> ();
		walk.failed = failed;
		walk.origin = Make ("MaxOrigin", level [2], -6, 1, 18).transform;
		walk.maxDestination = Make ("MaxDestination", level [2], -6, 1, 30).transform;
		walk.finalDest = Make ("MaxFinalDest", level [2], 4, 1, 18).transform;
		GameObject chest = Make ("MaxChest", max, -6, 2, 18);
		chest.AddComponent<BoxCollider> ();
		chest.AddComponent<Animation> ();
		chest.AddComponent<Hit_Body> ().RootObject = max;

		// Level 4: two soldiers, then the taxi.
		GameObject ragdollSoldier = Prefab ("RaggedSoldier");
		for (int i = 0; i < 2; i++) {
			float x = i == 0 ? -4 : 4;
			GameObject soldier = Character (i == 0 ? "Soldier" : "Soldier1", level [3], x, 20);
			if (i == 0)
				soldier.AddComponent<Hit_Soldier> ().raggedSoldier = ragdollSoldier;
			else
				soldier.AddComponent<Hit_Soldier1> ().raggedSoldier = ragdollSoldier;
			soldier.AddComponent<Animation> ();
			soldier.AddComponent<NavMeshAgent> ().speed = 1;
			SoldierMovement moves = soldier.AddComponent<SoldierMovement> ();
			moves.soldierOrigin = Make (soldier.name + "Origin", level [3], x * 1.5f, 1, 20).transform;
			moves.soldierDestination = Make (soldier.name + "Destination", level [3], x * 3, 1, 28).transform;
		}

		// Always in the street: the taxi, the two SUVs, a car, a prop and a walker.
		GameObject taxi = Make ("taxi", null, -20, 0.5f, 30);
		taxi.AddComponent<NavMeshAgent> ().speed = 2;
		TaxiMovement drive = taxi.AddComponent<TaxiMovement> ();
		drive.enabled = false;
		drive.taxiOrigin = Make ("TaxiOrigin", null, -20, 0.5f, 30).transform;
		drive.taxiDestination = Make ("TaxiDestination", null, 0, 0.5f, 30).transform;
		drive.finalDest = Make ("TaxiFinalDest", null, 20, 0.5f, 30).transform;
		Make ("TaxiBody", taxi, -20, 0.5f, 30).AddComponent<MeshRenderer> ();
		GameObject tank = Make ("Cube", taxi, -20, 1, 29);
		tank.SetActive (false);
		tank.AddComponent<MeshRenderer> ();
		tank.AddComponent<BoxCollider> ();
		Hit_Taxi taxiTank = tank.AddComponent<Hit_Taxi> ();
		taxiTank.HUDPanel = hud;
		taxiTank.missionFailed = failed;
		taxiTank.missionPassed = passed;
		taxiTank.nextLevelButton = next;
		taxiTank.gunhandle = gun;
		taxiTank.blastEffect = blast;

		for (int i = 0; i < 2; i++) {
			float x = i == 0 ? -15 : 15, z = i == 0 ? 40 : 45;
			GameObject suv = Make (i == 0 ? "SUV" : "SUV1", null, x, 0.5f, z);
			suv.AddComponent<NavMeshAgent> ().speed = 3;
			VolvoMovement back = suv.AddComponent<VolvoMovement> ();
			back.volvoOrigin = Make (suv.name + "Origin", null, x, 0.5f, z).transform;
			back.volvoDestination = Make (suv.name + "Destination", null, -x, 0.5f, z).transform;
			Make (suv.name + "Body", suv, x, 0.5f, z).AddComponent<MeshRenderer> ();
			GameObject fuel = Make (i == 0 ? "FuelTank" : "FuelTank1", suv, x, 1, z - 1);
			fuel.AddComponent<MeshRenderer> ();
			fuel.AddComponent<BoxCollider> ();
			if (i == 0) {
				Hit_Volvo hit = fuel.AddComponent<Hit_Volvo> ();
				hit.HUDPanel = hud;
				hit.missionFailed = failed;
				hit.missionPassed = passed;
				hit.gunhandle = gun;
				hit.blastEffect = blast;
			} else {
				Hit_Volvo1 hit = fuel.AddComponent<Hit_Volvo1> ();
				hit.HUDPanel = hud;
				hit.missionFailed = failed;
				hit.missionPassed = passed;
				hit.gunhandle = gun;
				hit.blastEffect = blast;
			}
		}

		GameObject car = Make ("Car", null, 10, 0.5f, 35);
		car.AddComponent<NavMeshAgent> ().speed = 4;
		CarsMovement cars = car.AddComponent<CarsMovement> ();
		cars.carOrigin = Make ("CarOrigin", null, 10, 0.5f, 35).transform;
		cars.carDest = Make ("CarDest", null, -10, 0.5f, 35).transform;
		GameObject prop = Make ("Prop", null, 10, 0.5f, 25);
		prop.AddComponent<BoxCollider> ();
		prop.AddComponent<Hit_Normal> ().blastEffect = blast;
		GameObject walker = Make ("Walker", null, 12, 1, 20);
		walker.AddComponent<Animation> ();
		NewBehaviourScript life = walker.AddComponent<NewBehaviourScript> ();
		life.idleClip = new AnimationClip { name = "idle", length = 1 };
		life.walkClip = new AnimationClip { name = "walk", length = 1 };
	}

	// A character: a collider and a bone that its ragdoll copies.
	static GameObject Character (string name, GameObject level, float x, float z)
	{
		GameObject body = Make (name, level, x, 1, z);
		body.AddComponent<BoxCollider> ();
		Make ("Hips", body, x, 1, z);
		return body;
	}

	// Ragdolls and blasts: prefabs with bones named like the characters', and no art.
	static GameObject Prefab (string name)
	{
		GameObject asset = Make (name, null);
		Make ("Hips", asset);
		PlayerLoop.MakePrefab (asset);
		return asset;
	}
}

// Stands in for the dfGUI event binding of the scene that showed the loading panel: a click on its
// control shows the target.
public class ShowOnClick : MonoBehaviour
{
	public dfControl target;

	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		target.IsVisible = true;
	}
}

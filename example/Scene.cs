// The engine's part for scene 1: builds its objects in code as the scene holds them, and delivers
// the frames, tilts and collisions that the engine would.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene {

	/// <summary>
	/// Replaced by a new list on each build, so objects fetched before a reload still refer to the
	/// old scene.
	/// </summary>
	public static List<GameObject> objects = new List<GameObject>(); // scene 1's objects, in the order built

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects; with four objects named
	/// LevelSpawn, it returns level 1's.
	/// </summary>
	public static GameObject Get(string name) { return objects.Find(o => o.name == name); }

	public static void Start() {
		// The hook is set before loading because LoadLevel calls it after clearing the engine's
		// list; any index other than 1 builds nothing and leaves objects as it was.
		Application.load = index => { if (index == 1) Build(); };
		Application.LoadLevel(1);
	}

	static GameObject Make(string name, bool active = false) {
		GameObject made = new GameObject(name) { active = active };
		objects.Add(made);
		return made;
	}

	static GameObject[] LevelObjects(int n) {
		GameObject stop = Make("Stop" + n), spawn = Make("LevelSpawn"), finish = Make("Finish" + n);
		// Each level's spawn lies 100 units further along x, so level 2's is at 200.
		spawn.transform.position = new Vector3(100 * n, 0, 0);
		finish.tag = "Finish";
		return new[] { stop, spawn, finish };
	}

	/// <summary>
	/// The scripts' fields are wired before Awake and Start are sent, and SendMessage calls the
	/// scripts in the order their components were added.
	/// </summary>
	static void Build() {
		objects = new List<GameObject>();
		GameObject level = Make("Level", true);
		Main main = level.AddComponent<Main>();
		LevelController controller = level.AddComponent<LevelController>();
		DirtRot dirtRot = level.AddComponent<DirtRot>();
		Timer timer = level.AddComponent<Timer>();
		main.gameGUI = new[] { Make("GameGUI") };
		main.pauseGUI = new[] { Make("PauseGUI") };
		main.win = Make("Win");
		main.loseScreen = Make("Lose");
		main.loadScreen = Make("Loading");
		controller.level1 = LevelObjects(1);
		controller.level2 = LevelObjects(2);
		controller.level3 = LevelObjects(3);
		controller.level4 = LevelObjects(4);
		dirtRot.dirt = Make("Dirt");
		dirtRot.dirtkuzov = Make("Load", true);
		dirtRot.rend = dirtRot.dirtkuzov.AddComponent<Renderer>();
		timer.timerText = Make("Timer", true).AddComponent<Text>();
		level.SendMessage("Awake");
		level.SendMessage("Start");
	}

	/// <summary>
	/// The angles read back wrapped into 0..360, so a tilt of -20 reads as 340.
	/// </summary>
	public static void Tilt(float x, float z) { Get("Level").transform.eulerAngles = new Vector3(x, 0, z); }

	public static void Frames(int count) {
		// Each frame counts as 0.02 real seconds; scripts that read Time.deltaTime see zero while
		// timeScale is 0.
		Time.unscaledDeltaTime = 0.02F;
		for (int i = 0; i < count; i++)
			Get("Level").SendMessage("Update");
	}

	public static void Hit(string tag) {
		// The other object is not added to objects, so State never lists it.
		GameObject other = new GameObject(tag) { tag = tag, active = false };
		Get("Level").SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
	}

	public static string State() {
		if (Application.loadedLevel == 0)
			return "scene=0";
		CultureInfo c = CultureInfo.InvariantCulture;
		Vector3 at = Get("Level").transform.position;
		// Only Level, Load and Timer are built active, so leaving them out lists just what was
		// switched on later.
		string[] shown = objects.Where(o => o.active && o.name != "Level" && o.name != "Load" && o.name != "Timer").Select(o => o.name).ToArray();
		bool[] flags = { LevelInfo.level1Passed, LevelInfo.level2Passed, LevelInfo.level3Passed, LevelInfo.level4Passed };
		// Gives the numbers of the passed levels, so levels 1 and 3 give 1,3; with none passed it
		// gives none.
		string passed = string.Join(",", Enumerable.Range(1, 4).Where(n => flags[n - 1]));
		return string.Format(c, "scene={0} level={1} timeScale={2} at={3},{4},{5} shown={6} load={7:F4} offset={8:F3} timer={9} passed={10}",
			Application.loadedLevel, LevelInfo.level_id, Time.timeScale, at.x, at.y, at.z, string.Join(",", shown),
			Get("Load").transform.localScale.y, Get("Load").GetComponent<Renderer>().material.mainTextureOffset.x,
			Get("Timer").GetComponent<Text>().text, passed == "" ? "none" : passed);
	}
}

/*
 * Drives scene 1 through the example's Scene helpers and checks what the scripts do to its
 * objects, the time scale and LevelInfo. Play resets that static state first, since LevelInfo and
 * Time keep their values across scene loads and across tests. Tests that need frames to count call
 * Pause first, because a freshly built scene runs with timeScale 0.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test plays scene 1 afresh, built and driven by the example's own scene code.
public class GameTests {

	static Main Play(int level) {
		LevelInfo.level_id = level;
		LevelInfo.level1Passed = LevelInfo.level2Passed = LevelInfo.level3Passed = LevelInfo.level4Passed = false;
		Time.timeScale = 1;
		Scene.Start();
		return Scene.Get("Level").GetComponent<Main>();
	}

	static bool Shown(string name) { return Scene.Get(name).active; }

	[Fact]
	public void StartsFrozenAndPauseToggles() {
		Main main = Play(1);
		Assert.Equal(0, Time.timeScale);
		// Switched on by hand so the test can see the first Pause hide it.
		Scene.Get("PauseGUI").active = true;
		main.Pause();
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("GameGUI"));
		Assert.False(Shown("PauseGUI") || Shown("Stop1"));
		main.Pause();
		Assert.Equal(0, Time.timeScale);
		Assert.False(Shown("GameGUI"));
		Assert.True(Shown("PauseGUI"));
	}

	[Fact]
	public void WinsAtTheFinishOnly() {
		Play(2).Pause();
		Scene.Hit("Wall");
		Assert.False(Shown("Win"));
		Assert.Equal(1, Time.timeScale);
		Scene.Hit("Finish");
		Assert.True(Shown("Win") && LevelInfo.level2Passed);
		Assert.False(LevelInfo.level1Passed);
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData(0, 100)]
	[InlineData(100, 0)]
	public void LosesWhenTippedPastNinetyDegrees(float x, float z) {
		Play(1).Pause();
		Scene.Tilt(x, z);
		Scene.Frames(1);
		Assert.True(Shown("Lose"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void SpillsTheLoadPastTenDegrees() {
		Play(1).Pause();
		Transform load = Scene.Get("Load").transform;
		Material material = Scene.Get("Load").GetComponent<Renderer>().material;
		// At 20 degrees, the test expects one frame to take 0.0001 off the load's height and shift
		// the texture by 0.001; with both axes tipped, the next frame takes twice that.
		Scene.Tilt(0, 20);
		Scene.Frames(1);
		Assert.True(Shown("Dirt"));
		Assert.Equal(0.9999, load.localScale.y, 5);
		Assert.Equal(-0.001, material.mainTextureOffset.x, 5);
		Scene.Tilt(-20, 20);
		Scene.Frames(1);
		Assert.Equal(0.9997, load.localScale.y, 5);
		Assert.Equal(-0.003, material.mainTextureOffset.x, 5);
		Scene.Tilt(0, 5);
		Scene.Frames(1);
		Assert.False(Shown("Dirt") || Shown("Lose"));
		Assert.Equal(0.9997, load.localScale.y, 5);
		// With the load almost empty, one more spilling frame should lose.
		load.localScale = new Vector3(1, 0.00005F, 1);
		Scene.Tilt(0, 20);
		Scene.Frames(1);
		Assert.True(Shown("Lose"));
	}

	[Fact]
	public void CountsDownWhileRunningAndLosesAtZero() {
		Main main = Play(1);
		Text text = Scene.Get("Timer").GetComponent<Text>();
		// While frozen, frames add nothing; after Pause, five frames of 0.02 s take 0.1 s off, and
		// 250 more take 5 s, which runs past zero.
		Scene.Frames(5);
		Assert.Equal("Time: 5:00", text.text);
		main.Pause();
		Scene.Frames(5);
		Assert.Equal("Time: 4:90", text.text);
		Assert.False(Shown("Lose"));
		Scene.Frames(250);
		Assert.True(Shown("Lose"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void NextLevelGoesFromOneToThreeThenToTheMenu() {
		Main main = Play(1);
		for (int level = 2; level <= 3; level++) {
			// Fetched before NextLevel because the reload builds a new list, and only this
			// reference still reaches the old Loading object.
			GameObject loading = Scene.Get("Loading");
			main.NextLevel();
			Assert.True(loading.active);
			Assert.Equal(level, LevelInfo.level_id);
			Assert.Equal(1, Application.loadedLevel);
			// Swaps main for the new scene's Main while checking that the reload replaced it.
			Assert.NotSame(main, main = Scene.Get("Level").GetComponent<Main>());
			Assert.True(Shown("Finish" + level));
		}
		// From level 3, the next step is the menu, scene 0.
		main.NextLevel();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ResetReplaysTheSameLevel() {
		Main main = Play(2);
		main.Pause();
		main.Reset();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(2, LevelInfo.level_id);
		Assert.NotSame(main, Scene.Get("Level").GetComponent<Main>());
		Assert.True(Shown("Finish2"));
		// The reloaded scene starts frozen again.
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void MenuLoadsSceneZero() {
		Main main = Play(1);
		GameObject loading = Scene.Get("Loading");
		main.Menu();
		Assert.True(loading.active);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SwitchesOnOnlyTheChosenLevelAtItsSpawn() {
		Play(2);
		Transform truck = Scene.Get("Level").transform;
		Assert.True(Shown("Stop2") && Shown("Finish2"));
		Assert.False(Shown("Finish1") || Shown("Finish3"));
		Assert.Equal(200, truck.position.x);
		// Start is sent again by hand; the test expects it to switch on level 3 without switching
		// Finish1 off, and to leave everything unchanged for level 4.
		Scene.Get("Finish1").active = true;
		LevelInfo.level_id = 3;
		Scene.Get("Level").SendMessage("Start");
		Assert.True(Shown("Finish1") && Shown("Finish3"));
		Assert.Equal(300, truck.position.x);
		LevelInfo.level_id = 4;
		Scene.Get("Level").SendMessage("Start");
		Assert.False(Shown("Stop4") || Shown("Finish4"));
		Assert.Equal(300, truck.position.x);
	}
}

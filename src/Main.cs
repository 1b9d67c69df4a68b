using UnityEngine;
using UnityEngine.UI;

public class Main : MonoBehaviour
{

	public GameObject[] gameGUI; //GUIs that show in game.
	public GameObject[] pauseGUI; //GUIs that show when the game is paused.
	public GameObject win; //Win GUI
	public Transform dirDummy; //Directions detections dummy
	public GameObject loadScreen; //Loading screen
	public GameObject loseScreen; //Score loading screen


	/// <summary>
	/// Play starts frozen, so the first call to Pause is what sets timeScale to 1 and shows the
	/// game GUI.
	/// </summary>
	void Awake() //When the level is loaded the time is stopped.
	{
	
		Time.timeScale = 0;
	}
	
	public void Pause ()  //This function toggles between pause and resume.
	{
		// Any timeScale other than exactly 0 counts as running, so this call stops it.
		if (Time.timeScale == 0)  //If the time is 0
		{
			Time.timeScale = 1; //Resume game

			foreach(GameObject gui in gameGUI) //Look in gameGUI tab
			{
				gui.active = true; //Show all gameGUI
			}

			foreach(GameObject pause in pauseGUI) //Look in pauseGUI tab
			{
				pause.active = false; //Hide all pauseGUI
			}
			// Element 0 of level1, level2 and level3 is hidden on every resume, so each of those
			// arrays needs at least one entry or this indexing throws.
			GetComponent<LevelController>().level1[0].active = false; //Hide the stop time screen if its shown by the key P for any level
			GetComponent<LevelController>().level2[0].active = false;
			GetComponent<LevelController>().level3[0].active = false;
				
		}

		else 
		{
			Time.timeScale = 0; //Stop time

			foreach(GameObject gui in gameGUI)
			{
				gui.active = false;
			}
			
			foreach(GameObject pause in pauseGUI)
			{
				pause.active = true;
			}
			
		}
	}

	public void Win () //How game ends when player wins
	{
		win.active = true; //Shows winning screen

		if (LevelInfo.level_id == 1) { //If level 1 is won, pass it to LevelInfo so at the endscreen star is shown near level 1
			LevelInfo.level1Passed = true;
		}
		if (LevelInfo.level_id == 2) {  //Same as above but for level 2
			LevelInfo.level2Passed = true;
		}
		if (LevelInfo.level_id == 3) { //Same as above but for level 3
			LevelInfo.level3Passed = true;
		}
		if (LevelInfo.level_id == 4) { //Same as above but for level 4
			LevelInfo.level4Passed = true;
		}
		Time.timeScale = 0; //Stop Time
	}

	public void NextLevel () //Allows player to go to the next level.
	{
		if (LevelInfo.level_id == 1) { //When player is in level 1, an opportunity to go level 2
			// level_id is changed before the load, so LevelController.Start in the reloaded scene
			// turns on the new level.
			LevelInfo.level_id = 2; //Set Levelinfo to level 2
			loadScreen.active=true; //Show the loading screen for better load management
			// Scene 1 holds every level, and the one shown depends only on LevelInfo.level_id.
			Application.LoadLevel (1); // Load scene 1
		} else if (LevelInfo.level_id == 2) { //When player is in level 2, an opportunity to go level 3
			LevelInfo.level_id = 3; //Set Levelinfo to level 3
			loadScreen.active=true; //Show the loading screen for better load management
			Application.LoadLevel (1); //Load scene 1
		} else if (LevelInfo.level_id == 3) { // There is no level after 3, so the player is sent to the menu instead
			Menu(); // Menu function
		} 
		
	}

	public void Lose () //How game ends when player loses
	{

		loseScreen.active = true; //Displays the Ending screen with the scores
		Time.timeScale = 0; //Stop time
	}

	void OnTriggerEnter (Collider coll) //Checks if the player has trigger any exit for players to win.
	{

		// Only colliders tagged "Finish" end the level.
		if (coll.gameObject.tag == "Finish") { //Checks if the player name has this tag
				Win ();
		} 
				
	}
	void Update()
	{
	}
	
	public void Menu () //When player hits the menu screen, it loads the scene 0 with a loading screen visible.
	{
		loadScreen.active=true;
		Application.LoadLevel (0);
	}

	public void Reset () //When player choses to restart the game, it loads the scene 1 with a loading screen visible.
	{
		loadScreen.active = true;
		// level_id is left unchanged, so reloading scene 1 replays the same level.
		Application.LoadLevel (1);
	}
}

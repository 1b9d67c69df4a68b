using UnityEngine;

/// <summary>
/// Only the objects of the level chosen by LevelInfo.level_id are switched on, and objects of other
/// levels keep the active state the scene gave them.
/// </summary>
public class LevelController : MonoBehaviour {

	public GameObject[] level1; //Assign all the level1 objects
	public GameObject[] level2; //Assign all the level2 objects
	public GameObject[] level3; //Assign all the level3 objects
	public GameObject[] level4; //Assign all the level4 objects

	/// <summary>
	/// Only level_id values 1 to 3 are handled here, and any other value switches nothing on.
	/// </summary>
	void Start () //When the level is loaded
	{

		//LEVEL SPAWN DETECTION

		if (LevelInfo.level_id == 1) { //If the current level is 1
			foreach (GameObject level in level1){  //Look into level1 and for each game object set this property to true
				level.active = true;

				if (level.name == "Cube" || level.name == "LevelSpawn")
				{    //Use the same position and rotation of the spawn object
					transform.position = level.transform.position;
					transform.rotation = level.transform.rotation;
				}
			}
		



		//THIS IS THE SAME AS ABOVE BUT FOR DIFFERENT LEVEL NUMBERS.
		}
		if (LevelInfo.level_id == 2) {
			foreach (GameObject level in level2){
				level.active = true;
				if (level.name == "Cube" || level.name == "LevelSpawn")
				{    
					transform.position = level.transform.position;
					transform.rotation = level.transform.rotation;
				}
			}
		}
		if (LevelInfo.level_id == 3) {
			foreach (GameObject level in level3){
				level.active = true;
				if (level.name == "Cube" || level.name == "LevelSpawn")
				{    
					transform.position = level.transform.position;
					transform.rotation = level.transform.rotation;
				}
			}
		}
	}
}

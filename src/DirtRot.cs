/*
 * Each frame, checks the object's z and x tilt: past the death bounds it tells the Level's Main to
 * Lose, while a smaller tilt shows the dirt, shrinks dirtkuzov's height and scrolls the texture.
 * An emptied height also loses, and a "Finish" trigger wins.
 */
using UnityEngine;

public class DirtRot : MonoBehaviour {

	public GameObject dirt;
	public GameObject dirtkuzov;
	public Renderer rend;

	public float MaxAnglezP = 10F;
	/// <summary>
	/// Unity gives angles from 0 to 360, so 350 means minus 10 degrees.
	/// </summary>
	public float MaxAnglezM = 350F; //360 - MaxAnglezP
	public float MaxAnglexP = 10F;
	public float MaxAnglexM = 350F; 

	public float MaxAngleDeathZP = 90F;
	public float MaxAngleDeathZM = 270F; //360 - MaxAngleDeathZP

	public float MaxAngleDeathXP = 90F;
	public float MaxAngleDeathXM = 270F;

	void Start () {
		
	}

	void OnTriggerEnter (Collider coll) {
		if (coll.gameObject.tag == "Finish")
			GameObject.Find ("Level").GetComponent<Main>().Win();
	}



	void Update () {
		// For example, an angle of 120 lies between 90 and 270 and loses.
		if (transform.eulerAngles.z < MaxAngleDeathZM) {
			if (transform.eulerAngles.z > MaxAngleDeathZP) {
				GameObject.Find ("Level").GetComponent<Main>().Lose();
			} 
		}

		if (transform.eulerAngles.x < MaxAngleDeathXM) {
			if (transform.eulerAngles.x > MaxAngleDeathXP) {
				GameObject.Find ("Level").GetComponent<Main>().Lose();
			} 
		}



		if (transform.eulerAngles.z < MaxAnglezM) {
			if (transform.eulerAngles.z > MaxAnglezP) {
				dirt.SetActive(true);
				dirtkuzov.transform.localScale -= new Vector3 (0F, 0.0001F, 0);
				rend.material.mainTextureOffset -= new Vector2 (0.001F, 0);
			} else{
				dirt.SetActive(false);
			}
		} else{
			dirt.SetActive(false);
		}

		// Tilting on both axes shrinks dirtkuzov twice per frame.
		if (transform.eulerAngles.x < MaxAnglexM) {
			if (transform.eulerAngles.x > MaxAnglexP) {
				dirt.SetActive(true);
				dirtkuzov.transform.localScale -= new Vector3 (0F, 0.0001F, 0);
				rend.material.mainTextureOffset -= new Vector2 (0.001F, 0);
			} 
		}

		if (dirtkuzov.transform.localScale.y <= 0F) {
			GameObject.Find("Level").GetComponent<Main>().Lose();
		}
	}
}

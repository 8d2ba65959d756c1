/*
 * Scrolls the camera right each frame while the "pause" preference is 0, moving faster the further
 * the cat object has travelled along x.
 */
using UnityEngine;


public class CameraMove : MonoBehaviour {

	public float cMoveSpeed;

	public GameObject cat;

	void Update () 
    {
		if (PlayerPrefs.GetInt ("pause") == 0) {
			// Bands are checked from the highest down, so x=250 gives 7 units per second; at 30 or
			// below, the previous or inspector speed is kept.
			if (cat.transform.position.x > 400) {
				cMoveSpeed = 9;
			} else if (cat.transform.position.x > 300) {
				cMoveSpeed = 8;
			} else if (cat.transform.position.x > 220) {
				cMoveSpeed = 7;
			} else if (cat.transform.position.x > 160) {
				cMoveSpeed = 6;
			} else if (cat.transform.position.x > 120) {
				cMoveSpeed = 5.7f;
			} else if (cat.transform.position.x > 80) {
				cMoveSpeed = 5.3f;
			} else if (cat.transform.position.x > 50) {
				cMoveSpeed = 4.7f;
			} else if (cat.transform.position.x > 30) {
				cMoveSpeed = 4.3f;
			}
			transform.Translate (cMoveSpeed * Time.deltaTime, 0f, 0f);

		}
	}
}

/*
 * While this object is behind generationPoint, it steps right by the platform collider's width
 * plus a random gap and spawns a platform there, along with one of three other prefabs picked at
 * random.
 */
using UnityEngine;


public class PlatformGenerator : MonoBehaviour {
	private float randomThacNuoc;
	public GameObject thacnuoc1, thacnuoc2, thacnuoc3, thePlatform;
	public Transform generationPoint;

	private float distanceBetween;
	private float platformWidth;

	void Start () {
		platformWidth = thePlatform.GetComponent<BoxCollider2D> ().size.x;
	}

	void Update () {
		if (transform.position.x < generationPoint.position.x) {
			randomThacNuoc = Random.Range (1, 4);
			// The integer overload gives -2 to 3, so with a width of 5, a gap of -2 steps only 3
			// units and overlaps the previous platform.
			distanceBetween = Random.Range (-2, 4);

			transform.position = new Vector3 (transform.position.x + platformWidth + distanceBetween,
				transform.position.y, 10.31435f);
			Instantiate (thePlatform, transform.position, transform.rotation);

			if (randomThacNuoc == 1) {
				Instantiate (thacnuoc1, transform.position, transform.rotation);
			} else if (randomThacNuoc == 2) {
				Instantiate (thacnuoc2, transform.position, transform.rotation);
			} else if (randomThacNuoc == 3) {
				Instantiate (thacnuoc3, transform.position, transform.rotation);
			} 


		}




	}
}

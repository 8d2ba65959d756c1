/*
 * Destroys any object tagged "ground" 0.15 seconds after it enters this trigger.
 */
using UnityEngine;

public class Trap2 : MonoBehaviour {
	
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "ground") {
			Destroy (other.gameObject, 0.15f);
		}
	}
}

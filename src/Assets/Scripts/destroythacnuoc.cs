/*
 * Destroys any object tagged "thacnuoc1" as soon as it enters this trigger.
 */
using UnityEngine;

public class destroythacnuoc : MonoBehaviour {
	
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "thacnuoc1") {
			Destroy (other.gameObject);
		}
	}
}

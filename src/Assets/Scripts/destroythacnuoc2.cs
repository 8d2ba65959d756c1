/*
 * Destroys any object tagged "thacnuoc2" as soon as it enters this trigger.
 */
using UnityEngine;

public class destroythacnuoc2 : MonoBehaviour {
	
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "thacnuoc2") {
			Destroy (other.gameObject);
		}
	}
}

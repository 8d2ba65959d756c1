/*
 * Destroys any object tagged "thacnuoc3" as soon as it enters this trigger.
 */
using UnityEngine;

public class destroythacnuoc1 : MonoBehaviour {
	
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "thacnuoc3") {
			Destroy (other.gameObject);
		}
	}
}

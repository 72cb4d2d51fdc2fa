/*
 * Removes this object as soon as a body tagged Player or Wheel collides with it.
 */
using UnityEngine;

public class Paprigun : MonoBehaviour {
	
	private void OnCollisionEnter2D(Collision2D coll){
		if(coll.gameObject.tag == "Player" || coll.gameObject.tag == "Wheel"){
			Destroy(gameObject);
		}
	}
}

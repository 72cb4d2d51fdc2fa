/*
 * Resets a Player-tagged collider to upright rotation when it enters this trigger.
 */
using UnityEngine;

public class Ref180 : MonoBehaviour {
	private void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "Player"){
			col.transform.localRotation = Quaternion.EulerAngles(0,0,0);
		}
	}
}

/*
 * Teleports a Player-tagged collider to ToPos on x and y, sets z to 0, and resets its rotation to
 * upright.
 */
using UnityEngine;

public class Portal : MonoBehaviour {

	public Vector3 ToPos;
	
	private void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "Player"){
			col.transform.localPosition = new Vector3(ToPos.x,ToPos.y,0);
			col.transform.localRotation = Quaternion.EulerAngles(0,0,0);
		}
	}
}

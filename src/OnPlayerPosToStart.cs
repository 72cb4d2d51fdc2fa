/*
 * Places the player at a start point chosen by the selected car index stored in Cars, so each car
 * can begin at its own position.
 */
using UnityEngine;

public class OnPlayerPosToStart : MonoBehaviour {

	public GameObject Player;
	public Vector2[] pos;
	
	/// <summary>
	/// Only indices 0 to 9 move the player; any other value leaves it where it was placed. The
	/// Vector2 becomes a position with z set to 0.
	/// </summary>
	private void Start(){
		if(PlayerPrefs.GetInt("Cars")==0){
			Player.transform.position = pos[0];
		}
		if(PlayerPrefs.GetInt("Cars")==1){
			Player.transform.position = pos[1];
		}
		if(PlayerPrefs.GetInt("Cars")==2){
			Player.transform.position = pos[2];
		}
		if(PlayerPrefs.GetInt("Cars")==3){
			Player.transform.position = pos[3];
		}
		if(PlayerPrefs.GetInt("Cars")==4){
			Player.transform.position = pos[4];
		}
		if(PlayerPrefs.GetInt("Cars")==5){
			Player.transform.position = pos[5];
		}
		if(PlayerPrefs.GetInt("Cars")==6){
			Player.transform.position = pos[6];
		}
		if(PlayerPrefs.GetInt("Cars")==7){
			Player.transform.position = pos[7];
		}
		if(PlayerPrefs.GetInt("Cars")==8){
			Player.transform.position = pos[8];
		}
		if(PlayerPrefs.GetInt("Cars")==9){
			Player.transform.position = pos[9];
		}
	}
	
	private void Update(){
		
	}
}

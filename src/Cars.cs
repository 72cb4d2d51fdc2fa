using UnityEngine;

/// <summary>
/// The player's vehicle: its wheel motors drive while go is set, and once the run is stopped and
/// the car has come to rest, Magof tells PauseMenu to show the end screen.
/// </summary>
public class Cars : MonoBehaviour {

	public static bool GameStart;
	public static bool go;
	public static bool Magof;
	
	public WheelJoint2D[] wheels;
	public float speed;
	public float torque;
	
	private Rigidbody2D rb;
	
	private void Start(){
		// Static, so they must be reset here or they would carry over between levels.
		GameStart = false;
		go = false;
		Magof = false;
		rb = GetComponent<Rigidbody2D>();
		for(int i=0; i < wheels.Length; i++){
			JointMotor2D motor = wheels[i].motor;
			motor.motorSpeed = speed;
			motor.maxMotorTorque = torque;
			wheels[i].motor = motor;
		}
	}
	
	private void Update(){
		for(int i=0; i < wheels.Length; i++){
			wheels[i].useMotor = go;
		}
		// GameStart is cleared with it, so the end screen is raised once a run.
		if(GameStart && !go && rb.velocity.magnitude < 0.1f){
			GameStart = false;
			Magof = true;
		}
	}
}

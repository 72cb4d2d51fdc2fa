/*
 * Handles the in-level HUD, pause and end screens. Score is static so RagDoll hits can add to it.
 * When Cars.Magof is raised, the run ends, money and high scores are saved, and the flag is
 * cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour
{
	public Text Score1;
	public Text Score2;
	public Text HScore;
	public Text MoneyMap;
	public Text Money;
	
	public GameObject PanelEnd;
	public GameObject PanelPause;
	public GameObject PanelGame;
	public GameObject BTNRef180;
	
	public int myMap;
	
	public static int Score;
	
	public bool isRef180;
	
	private void Start(){
		// Score is static, so it must be reset here or it would carry over from the previous
		// level.
		Score = 0;
		Time.timeScale = 1;
		isRef180 = false;
		PanelEnd.SetActive(false);
		PanelPause.SetActive(false);
		PanelGame.SetActive(true);
		BTNRef180.SetActive(true);
	}
	
	private void Update(){
		Money.text = PlayerPrefs.GetInt("Money").ToString();
	Score1.text = Score.ToString();
	
	// Escape pauses the game. A second Escape while paused leaves to build index 2.
	if(Input.GetKeyDown(KeyCode.Escape)){
		if(PanelPause.active){
			Application.LoadLevel(2);
		}
		else{
		OnPause();
		}
	}
	
	if(Cars.Magof == true){
		Time.timeScale = 0;
		PanelEnd.SetActive(true);
		Score2.text = Score.ToString();
		if(Score != 0){
			// The reward is Score/2-37 using integer division, and it is paid only when positive.
			// Score 100 gives 50-37 = 13, while a Score of 74 or less gives nothing.
			if(Score/2-37 > 0){
				MoneyMap.text = (Score/2-37).ToString();
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")+(Score/2-37));
			}
		}
		
		if(PlayerPrefs.GetInt("HS"+myMap)<Score){
			PlayerPrefs.SetInt("HS"+myMap,Score);
		}
		
		// HS holds the best score across all maps, and HSmap names the map it came from.
		if(PlayerPrefs.GetInt("HS") < PlayerPrefs.GetInt("HS"+myMap)){
			PlayerPrefs.SetInt("HS",PlayerPrefs.GetInt("HS"+myMap));
			PlayerPrefs.SetString("HSmap","map "+myMap);
		}
		
		HScore.text = PlayerPrefs.GetInt("HS"+myMap).ToString();
		// Clearing the flag makes this block run once per finished run instead of every frame.
		Cars.Magof = false;
	}
	}
	
	
	/// <summary>
	/// Lets the player flip upright once per level; the button hides after use.
	/// </summary>
	public void Ref180(){
		if(isRef180 == false){
		GameObject Player = GameObject.FindGameObjectWithTag("Player");
		Player.transform.localRotation = Quaternion.EulerAngles(0,0,0);
		isRef180 = true;
		BTNRef180.SetActive(false);
		}
	}

	public void OnPause(){
		PanelPause.SetActive(true);
		PanelGame.SetActive(false);
		Time.timeScale = 0;
	}
	public void DnPause(){
		PanelPause.SetActive(false);
		PanelGame.SetActive(true);
		Time.timeScale = 1;
	}
	
	public void Replay(){
		// Map N is expected at build index N+2, for example map 1 at index 3.
		Application.LoadLevel(myMap+2);
	}
	public void MapMenu(){
		Application.LoadLevel(2);
	}

}

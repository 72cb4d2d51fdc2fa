/*
 * Runs the map selection screen. Each MapN button loads the scene named MapN if PlayerPrefs marks
 * it owned. Otherwise it buys the map when Money covers MapCost[N-1], and a second press is needed
 * to play. Map1 needs no check because MainMenu marks it owned at start. The money label is
 * refreshed every frame, so a purchase shows immediately.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapMenu : MonoBehaviour {

	/// <summary>
	/// MapN reads MapCost[N-1], so index 0 is never used.
	/// </summary>
	public int[] MapCost;
	public Text Money;
	
	private void Update(){
		Money.text = PlayerPrefs.GetInt("Money").ToString();
	}
	
	/// <summary>
	/// Goes back by build index, while maps are loaded by scene name.
	/// </summary>
	public void BakTomenu(){
		Application.LoadLevel(1);
	}
	
	public void Map1(){

	Application.LoadLevel("Map1");
	}
	/// <summary>
	/// Example: with Money 800 and MapCost[1] 500, the first press leaves 300 and sets Map2 to 1
	/// without loading. The next press loads Map2. With Money 400 nothing happens.
	/// </summary>
	public void Map2(){
		if(PlayerPrefs.GetInt("Map2")==1){
		Application.LoadLevel("Map2");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[1]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[1]);
				PlayerPrefs.SetInt("Map2", 1);
			}
		}
	}
	public void Map3(){
		if(PlayerPrefs.GetInt("Map3")==1){
		Application.LoadLevel("Map3");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[2]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[2]);
				PlayerPrefs.SetInt("Map3", 1);
			}
		}
	}
	public void Map4(){
		if(PlayerPrefs.GetInt("Map4")==1){
		Application.LoadLevel("Map4");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[3]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[3]);
				PlayerPrefs.SetInt("Map4", 1);
			}
		}
	}
	public void Map5(){
		if(PlayerPrefs.GetInt("Map5")==1){
		Application.LoadLevel("Map5");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[4]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[4]);
				PlayerPrefs.SetInt("Map5", 1);
			}
		}
	}
	public void Map6(){
		if(PlayerPrefs.GetInt("Map6")==1){
		Application.LoadLevel("Map6");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[5]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[5]);
				PlayerPrefs.SetInt("Map6", 1);
			}
		}
	}
	public void Map7(){
		if(PlayerPrefs.GetInt("Map7")==1){
		Application.LoadLevel("Map7");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[6]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[6]);
				PlayerPrefs.SetInt("Map7", 1);
			}
		}
	}
	public void Map8(){
		if(PlayerPrefs.GetInt("Map8")==1){
		Application.LoadLevel("Map8");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[7]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[7]);
				PlayerPrefs.SetInt("Map8", 1);
			}
		}
	}
	public void Map9(){
		if(PlayerPrefs.GetInt("Map9")==1){
		Application.LoadLevel("Map9");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[8]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[8]);
				PlayerPrefs.SetInt("Map9", 1);
			}
		}
	}
	public void Map10(){
		if(PlayerPrefs.GetInt("Map10")==1){
		Application.LoadLevel("Map10");
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= MapCost[9]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-MapCost[9]);
				PlayerPrefs.SetInt("Map10", 1);
			}
		}
	}
}

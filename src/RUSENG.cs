/*
 * Sets this Text to RusText or EngText every frame based on Language in PlayerPrefs: 1 picks
 * RusText and any other value picks EngText.
 */
using UnityEngine;

using UnityEngine.UI;
public class RUSENG : MonoBehaviour {

	public Text textChenge;
	public string RusText;
	public string EngText;
	
	void Start(){
		textChenge = GetComponent<Text>();
	}
	void Update(){
		if(PlayerPrefs.GetInt("Language") == 1){
			textChenge.text = RusText;
		}
		else{
			textChenge.text = EngText;
		}
	}
}

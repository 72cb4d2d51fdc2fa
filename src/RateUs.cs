/*
 * Raises RateUs from 0 to 1 when build index 3 loads, which makes MainMenu show its rate panel on
 * its next Start.
 */
using UnityEngine;

public class RateUs : MonoBehaviour
{
	private void Start(){
		if(Application.loadedLevel == 3 && PlayerPrefs.GetInt("RateUs") == 0){
			PlayerPrefs.SetInt("RateUs",1);
		}
	}
}

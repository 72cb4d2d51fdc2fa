/*
 * Sets the main camera's orthographic size at start from the stored CamZoom level: levels 0 to 4
 * give sizes 5 to 9.
 */
using UnityEngine;

public class ZoomCamera : MonoBehaviour 
{
	void Start () //настройка максимального отдаления камеры по апдейту- через плеер префбз
	{
		// An unset key reads as 0, so size 5; any value outside 0 to 4 leaves the size unchanged.
		if (PlayerPrefs.GetInt ("CamZoom") == 0) {
						Camera.main.orthographicSize = 5;			

				}
		if (PlayerPrefs.GetInt ("CamZoom") == 1) {
			Camera.main.orthographicSize=6;			
			
		}
		if (PlayerPrefs.GetInt ("CamZoom") == 2) {
			Camera.main.orthographicSize=7;			
			
		}
		if (PlayerPrefs.GetInt ("CamZoom") == 3) {
			Camera.main.orthographicSize=8;			
			
		}
		
		if (PlayerPrefs.GetInt ("CamZoom") == 4) {
			Camera.main.orthographicSize=9;			
			
		}
	}

}

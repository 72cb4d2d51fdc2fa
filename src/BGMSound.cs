using UnityEngine;

/// <summary>
/// The background music; "BGM" 0 plays it and 1 stops it.
/// </summary>
public class BGMSound : MonoBehaviour {

	private static AudioSource music;
	
	private void Start(){
		music = GetComponent<AudioSource>();
		// Applies the saved setting, so music that was switched off stays off.
		StartMusic();
	}
	
	public static void StartMusic(){
		if(PlayerPrefs.GetInt("BGM")==0){
			if(!music.isPlaying){
				music.Play();
			}
		}
		else{
			music.Stop();
		}
	}
}

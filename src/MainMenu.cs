/*
 * Drives the main menu. It seeds default unlocks in PlayerPrefs, shows the chosen car, toggles
 * music, language and sub-panels, and runs a buy-then-select shop for cars. All state lives in
 * PlayerPrefs keys such as Money, Cars (the selected index), CarsN (owned flags) and BGM, so other
 * scenes read the same values. Update refreshes the money label every frame, and the
 * rewarded-video handlers add money and show or hide the icon2k button.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
	
	public Text monetText;
	public GameObject panelSettings;
	public GameObject panelCars;
	public GameObject panelRateUs;
	public GameObject icon2k;
	
	public GameObject BGMON;
	public GameObject BGMOff;
	
	/// <summary>
	/// Prices line up with the cars array, so CarN reads CarCost[N-1]. Index 0 is never read
	/// because Car1 is free.
	/// </summary>
	public int[] CarCost;
	public GameObject[] cars;
	
	public static bool rewardVideoAvailable = false;
	
	private string appKey = "YOUR_APP_KEY";
	
	/// <summary>
	/// Time.timeScale is reset here because the pause and end screens set it to 0 before a scene
	/// change. Car1 and Map1 are marked owned so the first car and map need no purchase.
	/// </summary>
	private void Start(){
		Time.timeScale = 1;
		
		if(PlayerPrefs.GetInt("Cars1")==0){
			PlayerPrefs.SetInt("Cars1",1);
		}
		if(PlayerPrefs.GetInt("Money")<0){
			PlayerPrefs.SetInt("Money",0);
		}
		if(PlayerPrefs.GetInt("Map1")==0){
			PlayerPrefs.SetInt("Map1",1);
		}
		
		// SetCar needs Cars to be a valid index into cars. An unset key reads as 0, which is the
		// first car.
		SetCar();
		// RateUs is 1 only after RateUs.Start has run in build index 3. RateUs() sets it to 2 so
		// the panel stops appearing. RateUsClose leaves it at 1, so the panel returns on the next
		// Start.
		if(PlayerPrefs.GetInt("RateUs")==1){
			panelRateUs.SetActive(true);
		}
		
		ResetBTN();
	}
	
	/// <summary>
	/// BGM 0 means music on, so the On button is shown. Any other value shows the Off button.
	/// </summary>
	public void ResetBTN(){
		
		if(PlayerPrefs.GetInt("BGM")==0){
			BGMON.SetActive(true);
			BGMOff.SetActive(false);
		}
		else{
			BGMON.SetActive(false);
			BGMOff.SetActive(true);
		}
	}
	
	public void BGMon(){
		PlayerPrefs.SetInt("BGM",0);
		ResetBTN();
		BGMSound.StartMusic();
	}
	
	public void BGMoff(){
		PlayerPrefs.SetInt("BGM",1);
		ResetBTN();
		BGMSound.StartMusic();
	}
	
	public void MoneySet(){
			PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")+1000000);
	}
	
	public void RateUs(){
		panelRateUs.SetActive(false);
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evsavik.hws");
		PlayerPrefs.SetInt("RateUs",2);
	}
	
	public void RateUsClose(){
		panelRateUs.SetActive(false);
	}
	
	/// <summary>
	/// Hides every car, then shows the one whose index is stored in Cars.
	/// </summary>
	public void SetCar(){
		for(int i=0; i < cars.Length ; i++){
			cars[i].SetActive(false);
		}
		cars[PlayerPrefs.GetInt("Cars")].SetActive(true);
	}
	public int i;
	public void S1(){
		Application.OpenURL("http://bratetix.com");
	}
	public void S2(){
		Application.OpenURL("https://vk.com/bratetix");
	}
	public void S3(){
Application.OpenURL("http://www.youtube.com/channel/UC0000000000000000000000");
	}
	
	private void Update(){
		i+=(int)(1*Time.deltaTime);
		if(i>=10){
			if(rewardVideoAvailable){
				icon2k.SetActive(true);
			}
			else{
				icon2k.SetActive(false);
			}
			i=0;
		}
 
		// Refreshed each frame so purchases and rewards show at once.
		monetText.text = PlayerPrefs.GetInt("Money").ToString();
	}
	
	/// <summary>
	/// Loads build index 2, the same index PauseMenu uses for its map menu and Escape exits.
	/// </summary>
	public void StartGame(){
		Application.LoadLevel(2);
	}
	
	public void SetcarOpen(){
		panelCars.SetActive(true);
	}
	public void SetcarClose(){
		panelCars.SetActive(false);
	}
	
	public void SettingsOpen(){
		panelSettings.SetActive(true);
	}
	public void SettingsClose(){
		panelSettings.SetActive(false);
	}
	
	/// <summary>
	/// Language 1 makes every RUSENG label show RusText and 0 makes it show EngText. Labels pick up
	/// the change on their next Update.
	/// </summary>
	public void Rus(){
		PlayerPrefs.SetInt("Language",1);
	}
	public void Eng(){
		PlayerPrefs.SetInt("Language",0);
	}
	
	
	/// <summary>
	/// The first car needs no ownership or money check.
	/// </summary>
	public void Car1(){
		PlayerPrefs.SetInt("Cars", 0);
		SetcarClose();
		SetCar();
	}
	/// <summary>
	/// Each CarN method follows one pattern. If CarsN is 1, it selects index N-1 and closes the
	/// panel. Otherwise it only buys when Money covers CarCost[N-1], so a second press is needed to
	/// select. Example: with Money 5000 and CarCost[1] 3000, the first press leaves 2000 and sets
	/// Cars2 to 1, and the next press selects car 1. With too little money nothing changes.
	/// </summary>
	public void Car2(){
		if(PlayerPrefs.GetInt("Cars2") == 1){
		PlayerPrefs.SetInt("Cars", 1);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[1]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[1]);
				PlayerPrefs.SetInt("Cars2", 1);
			}
		}
	}
	public void Car3(){
		if(PlayerPrefs.GetInt("Cars3") == 1){
		PlayerPrefs.SetInt("Cars", 2);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[2]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[2]);
				PlayerPrefs.SetInt("Cars3", 1);
			}
		}
	}
	
	public void Car4(){
		if(PlayerPrefs.GetInt("Cars4") == 1){
		PlayerPrefs.SetInt("Cars", 3);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[3]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[3]);
				PlayerPrefs.SetInt("Cars4", 1);
			}
		}
	}
	
	public void Car5(){
		if(PlayerPrefs.GetInt("Cars5") == 1){
		PlayerPrefs.SetInt("Cars", 4);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[4]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[4]);
				PlayerPrefs.SetInt("Cars5", 1);
			}
		}
	}
	
	public void Car6(){
		if(PlayerPrefs.GetInt("Cars6") == 1){
		PlayerPrefs.SetInt("Cars", 5);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[5]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[5]);
				PlayerPrefs.SetInt("Cars6", 1);
			}
		}
	}
	
	public void Car7(){
		if(PlayerPrefs.GetInt("Cars7") == 1){
		PlayerPrefs.SetInt("Cars", 6);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[6]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[6]);
				PlayerPrefs.SetInt("Cars7", 1);
			}
		}
	}
	
	public void Car8(){
		if(PlayerPrefs.GetInt("Cars8") == 1){
		PlayerPrefs.SetInt("Cars", 7);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[7]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[7]);
				PlayerPrefs.SetInt("Cars8", 1);
			}
		}
	}
	
	public void Car9(){
		if(PlayerPrefs.GetInt("Cars9") == 1){
		PlayerPrefs.SetInt("Cars", 8);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[8]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[8]);
				PlayerPrefs.SetInt("Cars9", 1);
			}
		}
	}
	
	public void Car10(){
		if(PlayerPrefs.GetInt("Cars10") == 1){
		PlayerPrefs.SetInt("Cars", 9);
		SetcarClose();
		SetCar();
		}
		else{
			if(PlayerPrefs.GetInt("Money") >= CarCost[9]){
				PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-CarCost[9]);
				PlayerPrefs.SetInt("Cars10", 1);
			}
		}
	}
	
	/// <summary>
	/// Shows the reward button as soon as a video is ready.
	/// </summary>
	public void onRewardedVideoLoaded() {
	   icon2k.SetActive(true);
	}
	
	public void onRewardedVideoFailedToLoad() {
	   Debug.Log("Rewarded Video failed");
	}
	
	/// <summary>
	/// Grants 10000 money when the video is shown and hides the button.
	/// </summary>
	public void onRewardedVideoShown() {
	   PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")+10000);
	   icon2k.SetActive(false);
	 }
	 
	 public void onRewardedVideoClosed() {
	 }
	 
	 public void onRewardedVideoFinished(int amount, string name) {
	   Debug.Log("Rewarded Video Reward: " + amount + " " + name);
	 }
	
	
}

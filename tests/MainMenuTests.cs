/*
 * Checks the main menu of scene 1 by calling its button handlers directly or by SendMessage with
 * built names, then reading PlayerPrefs, panel visibility and text. The tests cover first-start
 * seeding, buying and selecting cars, the music and language switches, the rate prompt carried
 * from scene 3 to scene 1, the link buttons and the rewarded video callbacks. Printed captures
 * console output to check the OpenURL and log lines the handlers write.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>
/// The main menu, scene 1.
/// </summary>
public class MainMenuTests : Host {

	public MainMenuTests() : base(1){
	}
	
	[Fact]
	public void StartSeedsAFreshInstallAndShowsTheBalance(){
		// A negative balance is reset to 0 on Start, RateUs 1 opens the prompt and BGM 1 means
		// music off.
		PlayerPrefs.SetInt("Money", -5);
		PlayerPrefs.SetInt("RateUs", 1);
		PlayerPrefs.SetInt("BGM", 1);
		MainMenu menu = Menu();
		menu.gameObject.SendMessage("Start");
		Assert.Equal(1, PlayerPrefs.GetInt("Cars1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Map1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Money"));
		Assert.Equal(new[]{ 0 }, Shown(menu.cars));
		Assert.True(menu.panelRateUs.active);
		Assert.False(menu.BGMON.active);
		Assert.True(menu.BGMOff.active);
		PlayerPrefs.SetInt("Money", 42);
		// Update refreshes the balance text each frame, so a later change shows up.
		Frames(1, menu);
		Assert.Equal("42", menu.monetText.text);
	}
	
	[Fact]
	public void CarsAreBoughtThenSelected(){
		MainMenu menu = Menu();
		menu.gameObject.SendMessage("Start");
		// Car n costs (n - 1) * 1000: the balance is topped up to 10000 + n * 1000 so that 11000
		// is left, e.g. car 2 costs 1000 and car 10 costs 9000.
		for(int n=2; n <= 10; n++){
			menu.SetcarOpen();
			PlayerPrefs.SetInt("Money", 10000 + n * 1000);
			// The first message buys the car, keeps the previous selection n - 2 and leaves the
			// car panel open; the second selects it as index n - 1 and closes the panel.
			menu.gameObject.SendMessage("Car" + n);
			Assert.Equal(11000, PlayerPrefs.GetInt("Money"));
			Assert.Equal(1, PlayerPrefs.GetInt("Cars" + n));
			Assert.Equal(n - 2, PlayerPrefs.GetInt("Cars"));
			Assert.True(menu.panelCars.active);
			menu.gameObject.SendMessage("Car" + n);
			Assert.Equal(n - 1, PlayerPrefs.GetInt("Cars"));
			Assert.False(menu.panelCars.active);
			Assert.Equal(new[]{ n - 1 }, Shown(menu.cars));
		}
		// Cars1 was seeded as owned by Start, so one call selects index 0.
		menu.Car1();
		Assert.Equal(new[]{ 0 }, Shown(menu.cars));
	}
	
	[Fact]
	public void ShortBalanceBuysNoCar(){
		// 8999 is one short of car 10's price of 9000, so nothing is spent or unlocked.
		PlayerPrefs.SetInt("Money", 8999);
		Menu().Car10();
		Assert.Equal(8999, PlayerPrefs.GetInt("Money"));
		Assert.Equal(0, PlayerPrefs.GetInt("Cars10"));
	}
	
	[Fact]
	public void MusicButtonsSwitchTheMusic(){
		MainMenu menu = Menu();
		AudioSource music = Make<AudioSource>();
		music.gameObject.AddComponent<BGMSound>();
		music.gameObject.SendMessage("Start");
		Assert.True(music.isPlaying);
		// BGM 1 means off and 0 means on; the BGMSound object follows the switch and stops or
		// resumes playing.
		menu.BGMoff();
		Assert.Equal(1, PlayerPrefs.GetInt("BGM"));
		Assert.True(menu.BGMOff.active);
		Assert.False(menu.BGMON.active);
		Assert.False(music.isPlaying);
		menu.BGMon();
		Assert.Equal(0, PlayerPrefs.GetInt("BGM"));
		Assert.True(menu.BGMON.active);
		Assert.False(menu.BGMOff.active);
		Assert.True(music.isPlaying);
	}
	
	[Fact]
	public void SettingsAndLanguage(){
		MainMenu menu = Menu();
		Text label = Make<Text>();
		RUSENG text = label.gameObject.AddComponent<RUSENG>();
		text.RusText = "Играть";
		text.EngText = "Play";
		label.gameObject.SendMessage("Start");
		menu.SettingsOpen();
		Assert.True(menu.panelSettings.active);
		// The label picks up the language in its Update, so a frame is run after each switch.
		menu.Rus();
		Frames(1, text);
		Assert.Equal("Играть", label.text);
		menu.Eng();
		Frames(1, text);
		Assert.Equal("Play", label.text);
		menu.SettingsClose();
		Assert.False(menu.panelSettings.active);
	}
	
	[Fact]
	public void RatePromptArmsOnSceneThreeAndOpensUntilRated(){
		// Starting RateUs in scene 4 leaves the flag at 0; only scene 3 arms it, so the next main
		// menu opens the prompt.
		Application.LoadLevel(4);
		Make<RateUs>().gameObject.SendMessage("Start");
		Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
		Application.LoadLevel(3);
		Make<RateUs>().gameObject.SendMessage("Start");
		Application.LoadLevel(1);
		MainMenu menu = Menu();
		menu.gameObject.SendMessage("Start");
		Assert.True(menu.panelRateUs.active);
		// Closing hides the prompt without rating; RateUs opens the store link and sets the flag
		// to 2, after which scene 3 no longer re-arms it.
		menu.RateUsClose();
		Assert.False(menu.panelRateUs.active);
		Assert.StartsWith("OpenURL https://play.google.com/store/", Printed(menu.RateUs));
		Assert.Equal(2, PlayerPrefs.GetInt("RateUs"));
		Application.LoadLevel(3);
		Make<RateUs>().gameObject.SendMessage("Start");
		Application.LoadLevel(1);
		menu = Menu();
		menu.gameObject.SendMessage("Start");
		Assert.False(menu.panelRateUs.active);
	}
	
	[Fact]
	public void LinksOpenAndMoneySetAdds(){
		MainMenu menu = Menu();
		string printed = Printed(() => { menu.S1(); menu.S2(); menu.S3(); });
		// Each of the three buttons opens its own link, counted as distinct OpenURL lines.
		Assert.Equal(3, printed.Split('\n').Where(line => line.StartsWith("OpenURL http")).Distinct().Count());
		PlayerPrefs.SetInt("Money", 5);
		// MoneySet adds 1000000 to the balance, so 5 becomes 1000005.
		menu.MoneySet();
		Assert.Equal(1000005, PlayerPrefs.GetInt("Money"));
	}
	
	[Fact]
	public void RewardedVideoHandlers(){
		MainMenu menu = Menu();
		menu.onRewardedVideoLoaded();
		Assert.True(menu.icon2k.active);
		// From the fresh balance of 0 a shown video pays 10000 and hides the icon again.
		menu.onRewardedVideoShown();
		Assert.Equal(10000, PlayerPrefs.GetInt("Money"));
		Assert.False(menu.icon2k.active);
		// The failed and finished callbacks only log, the finished one with amount and currency.
		string log = Printed(() => { menu.onRewardedVideoFailedToLoad(); menu.onRewardedVideoFinished(5, "coins"); });
		Assert.Contains("Rewarded Video failed", log);
		Assert.Contains("Rewarded Video Reward: 5 coins", log);
	}
	
	[Fact]
	public void StartGameLoadsTheMapMenu(){
		Menu().StartGame();
		Assert.Equal(2, Application.loadedLevel);
	}
}

/*
 * Drives the main menu's panel swaps. Clicks move between the main menu, options, mission select
 * and quit panels, and Escape steps back one level. From the main menu itself, Escape opens the
 * quit prompt. Start opens mission selection directly when Missionsmanager.missionPassed is true;
 * LevelPassedEvents sets that flag on Next Level and ResumeButtonEvents clears it on Menu.
 */
using UnityEngine;

public class MainMenuPanel : MonoBehaviour
{
	public dfPanel MainmenuPanel;
	public dfPanel OptionPanel;
	public dfPanel SelectMissionPanel;
	public dfPanel briefPanel;
	public dfPanel QuitPanel;

	// Use this for initialization
	void Start () {
	
		// The flag is not cleared here, so each later load of this scene opens mission selection
		// until another script sets it false.
		if (Missionsmanager.missionPassed == true) {
			MainmenuPanel.IsVisible = false;
			SelectMissionPanel.IsVisible = true;		
		}


	}

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();

		if (control.name == "PlayButton") {

			SelectMissionPanel.IsVisible = true;
			MainmenuPanel.IsVisible = false;	
		}

		if (control.name == "SettingsButton") {

			MainmenuPanel.IsVisible = false;
			OptionPanel.IsVisible = true;		
		}
		
		if (control.name == "BackButton") {
			
			MainmenuPanel.IsVisible = true;
			OptionPanel.IsVisible = false;		
		}

		if (control.name == "ExitButton") {

			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();

			MainmenuPanel.IsVisible = false;
			QuitPanel.IsVisible = true;
		}	

		
		if(control.name == "MoreGamesButton"){
			
			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();

			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
		}
	}


	// Update is called once per frame
	void Update () {

		// GetKeyDown fires once per press, and the else-if chain closes only the first visible
		// panel in this order.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();
			
			if(MainmenuPanel.IsVisible){
				MainmenuPanel.IsVisible = false;
				QuitPanel.IsVisible = true;	
			}

			else if(OptionPanel.IsVisible){
				OptionPanel.IsVisible = false;
				MainmenuPanel.IsVisible = true;	
			}

			else if(SelectMissionPanel.IsVisible){
				SelectMissionPanel.IsVisible = false;
				MainmenuPanel.IsVisible = true;	
			}

			else if(QuitPanel.IsVisible){
				QuitPanel.IsVisible = false;
				MainmenuPanel.IsVisible = true;	
			}
		}
	}
}

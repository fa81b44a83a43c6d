/*
 * Handles the pause menu. Resume restores time scale 1 and swaps back to the HUD panel. Menu and
 * Restart show an interstitial and load a scene with the time scale restored.
 */
using UnityEngine;

public class ResumeButtonEvents : MonoBehaviour
{
	public dfPanel PausePanel;
	public dfPanel HUDPanel;
    public GameObject bulletActionCamera;

    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){

        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play ();

		if (control.name == "ResumeButton") {
            GameObject.Find("AudioManager").GetComponent<AudioSource>().enabled = false;
			Time.timeScale = 1f;
			PausePanel.IsVisible = false;
			HUDPanel.IsVisible = true;
		}

		if (control.name == "MenuButton") {
			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();
			Time.timeScale = 1f;
			Application.LoadLevel("MainMenu");
			// Clearing the flag makes MainMenuPanel.Start open the main menu rather than mission
			// selection.
			Missionsmanager.missionPassed = false;
		}
		
		if (control.name == "RestartButton") {
			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();
			// Unlike restart on the passed and failed screens, this resets only the shot flag, not
			// the hit counters.
			Gun.hasShot = false;
			Time.timeScale = 1f;
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}

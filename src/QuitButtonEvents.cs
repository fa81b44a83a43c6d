/*
 * Handles the quit prompt: Yes quits the application and RateUs opens a store page. No shows an
 * interstitial and returns to the main menu panel.
 */
using UnityEngine;

public class QuitButtonEvents : MonoBehaviour
{
	public dfPanel MainMenuPanel;
	public dfPanel QuitPanel;

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();

		if (control.name == "YesButton") {

			// Application.Quit has no effect when running in the editor.
			Application.Quit ();
		}

		if(control.name == "RateUsButton"){

			Application.OpenURL("https://play.google.com/store/apps/developer?id=com.valmevan.action.sniper.monster.assault.shooting.killer");
		}

		if (control.name == "NoButton") {

			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();

			MainMenuPanel.IsVisible = true;
			QuitPanel.IsVisible = false;
		}	
		
	}
}

/*
 * Plays the camera's click sound; for BackButton it also hides the settings panel and shows the
 * main menu panel.
 */
using UnityEngine;

public class SettingsPanelEvents : MonoBehaviour
{
	public dfPanel MainMenupanel;
	public dfPanel SettingsPanel;

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();

		if (control.name == "BackButton") {

			MainMenupanel.IsVisible = true;
			SettingsPanel.IsVisible = false;		
		}
	}
}

/*
 * Unlocks the first PlayerProgress mission buttons on start, storing a progress of 1 on first
 * launch.
 */
using UnityEngine;

public class PlayerPreferences : MonoBehaviour {
	public dfButton[] missionButtons;
	void Start () {
		if(!PlayerPrefs.HasKey("PlayerProgress"))
		{
			PlayerPrefs.SetInt("PlayerProgress",1);
		}
		// PlayerProgress must not exceed missionButtons length.
		for(int i =0;i<PlayerPrefs.GetInt("PlayerProgress");i++)
		{
			missionButtons[i].IsInteractive = true;
			// Unlocked buttons get interactivity and have their background sprite cleared.
			missionButtons[i].BackgroundSprite = null;
		}
		PlayerPrefs.Save();
	}
}

using UnityEngine;

public class PlayerPreferences : MonoBehaviour {
	public dfButton[] missionButtons;
	void Start () {
		// On first launch only one mission is unlocked.
		if(!PlayerPrefs.HasKey("MissionProgress"))
		{
			PlayerPrefs.SetInt("MissionProgress",1);
		}
		// MissionProgress must not exceed missionButtons length.
		for(int i =0;i<PlayerPrefs.GetInt("MissionProgress");i++)
		{
			missionButtons[i].IsInteractive = true;
			missionButtons[i].BackgroundSprite = null;
		}
		PlayerPrefs.Save();
	}
}

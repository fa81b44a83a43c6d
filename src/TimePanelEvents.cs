using UnityEngine;

public class TimePanelEvents : MonoBehaviour
{
	
	public dfLabel label;
	public static float timer = 0;

	void Start(){

		// LevelButtonEvents sets selectedLevel before the play scene loads; any value outside 1–4
		// keeps timer's previous static value.
		if (LevelButtonEvents.selectedLevel == 1) {
			timer = Hit_Bald.timer;
		}
		else if (LevelButtonEvents.selectedLevel == 2) {
			timer = Hit_BCop.timer;
		}
		else if (LevelButtonEvents.selectedLevel == 3) {
			timer = Hit_Max.timer;
		}
		else if (LevelButtonEvents.selectedLevel == 4) {
			timer = Hit_Taxi.timer; 
		}
	}

	void Update(){
		timer -= Time.deltaTime;
		// Minutes and whole seconds: 75.5 shows "1:15"; seconds are not zero-padded.
		label.Text = (int)(timer/60) + ":" + (int)(timer%60);

	}

}

/*
 * Starts the FPS scene from the brief screen: plays the camera's click sound and restores normal
 * time scale first.
 */
using UnityEngine;

public class BriefsPlayButton : MonoBehaviour
{
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
	
		GameObject.Find ("Main Camera").GetComponent<AudioSource>().Play ();
		
		Time.timeScale = 1f;
		
		Application.LoadLevel("FPS");
		
	}

}

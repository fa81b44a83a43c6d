/*
 * On each value change, sets every AudioSource found in the scene to the progress bar's value.
 */
using UnityEngine;

public class ProgressBarEvents : MonoBehaviour
{
	public void OnValueChanged(dfControl control, float value){

		Debug.Log ("volume");
        AudioSource[] audios = FindObjectsOfType<AudioSource>();
		
		foreach(AudioSource audio in audios){
			audio.GetComponent<AudioSource>().volume = control.GetComponent<dfProgressBar>().Value;
		}				
	}
}

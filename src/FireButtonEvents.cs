/*
 * Routes HUD clicks, matched by control name, to the gun handler, the zoom slider and the pause
 * UI.
 */
using UnityEngine;

public class FireButtonEvents : MonoBehaviour
{
	/// <summary>
	/// Last slider value seen; it starts at 0, so the first change is compared against 0.
	/// </summary>
	float previousZoomValue;
	public GunHanddle gunhandle;
	public dfSlider zoomSlider;
	public dfPanel PausePanel;
	public dfPanel HUDPanel;
    public GameObject asActionCamera;

    public bool zoomed;
	
	void Start(){

		// The slider starts hidden, and each ZoomButton click toggles it.
		zoomSlider.IsVisible = false;
	}
	
	void Update(){ 
	
	}

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){

		if (control.name == "FireButton") {
			gunhandle.Shoot ();
		}
		
		if (control.name == "ZoomButton"){
			gunhandle.Zoom();
			zoomSlider.IsVisible = !zoomSlider.IsVisible;
		}

		if (control.name == "PauseButton"){
			// Pausing freezes time; ResumeButtonEvents sets the scale back to 1 and swaps the
			// panels back.
			Time.timeScale = 0f;
			PausePanel.IsVisible = true;
			HUDPanel.IsVisible = false; 

            asActionCamera.SetActive(false);
		}
	} 
		
	public void OnValueChanged(dfControl control, float value){
		// Only the direction counts: a move from 0.4 to 0.6 sends +1, while any move down or no
		// change sends -1.
		if(control.GetComponent<dfSlider>().Value > previousZoomValue){
			gunhandle.ZoomAdjust(1);
        }
		else{
			gunhandle.ZoomAdjust(-1);
		}

		previousZoomValue = control.GetComponent<dfSlider>().Value;
	}
}

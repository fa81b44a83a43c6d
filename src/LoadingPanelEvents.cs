/*
 * While its panel is visible, spins the loading image and loads FPS once loadTime falls below -5,
 * about five seconds.
 */
using UnityEngine;

public class LoadingPanelEvents : MonoBehaviour
{
	
	public dfTextureSprite loadingImage;
	private float loadTime;

	public void Update(){

		dfPanel loadpanel = GetComponent<dfPanel>();
		
		if(loadpanel.IsVisible){
			loadTime -= Time.deltaTime;
			loadingImage.transform.Rotate(0,0,loadTime); 

			if(loadTime < -5f)
			{
				Application.LoadLevel("FPS");
			}
		}
	}
}

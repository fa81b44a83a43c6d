/*
 * Handles the mission-select screen. A level button click swaps to the brief panel, requests and
 * shows an interstitial ad, records the level and fills the brief text. Escape returns to mission
 * selection. selectedLevel is static, so it keeps its value across scene loads, and
 * TimePanelEvents reads it to pick the level's starting timer.
 */
using UnityEngine;

public class LevelButtonEvents : MonoBehaviour
{
	/// <summary>
	/// 0 means no level is chosen yet; the level buttons set it to 1 through 4.
	/// </summary>
	public static int selectedLevel = 0;

	public dfPanel briefPanel;
	public dfPanel missionselectionpanel;
	public dfRichTextLabel briefLabel;

	// Use this for initialization
	void Start () {
		
		
	}
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){

		GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();

		// The panels swap before any name check, so a click from any control wired here opens the
		// brief panel, even one whose name matches no branch.
		briefPanel.IsVisible =  briefPanel.IsInteractive = true;
		missionselectionpanel.IsVisible =  missionselectionpanel.IsInteractive = false;

		if (control.name == "Level1Button") {
			
			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();
			selectedLevel = 1;
			briefLabel.Text = "This bald man is mentally disabled and his disability is being used by drug\naddicts and killers a a weapon. He is somewhere in the street fighting\nwith someone. Kill him within 30 seconds.";
		}
		if (control.name == "Level2Button") {
			
			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();
			selectedLevel = 2;
			briefLabel.Text = "This police man is corrupt and is specialist in encounters. He also has contact \nwith the drug dealers of the town. The policemen \nwho try to stop him are usually beaten.\nKill him in 25 seconds.";
		}
		if (control.name == "Level3Button") {

			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();
			selectedLevel = 3;
			briefLabel.Text = "These are wanted criminal. Police is unable to catch \nthem as they are paid up with the right people. Our sources say that they just left after planing a criminal activity.\nKill them in 20 seconds.";
			// Only level 3 clears the shot flag here.
			Gun.hasShot = false;
		}
		if (control.name == "Level4Button") {

			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();
			selectedLevel = 4;
			briefLabel.Text = "Two criminals pretending to be Army men in uniforms are meeting up to plan a criminal activity. Kill both of them first and then blow up the vehicle by shooting its fue tank within 50 seconds.";
		}

	}
	void Update(){
		// GetKey is true on every frame the key is held; the block hides the brief panel, so it acts
		// once.
		if(Input.GetKey(KeyCode.Escape) && briefPanel.IsVisible)
		{
			// The Escape check above reads briefPanel.IsVisible, so the block does nothing while
			// mission selection is showing.
			GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
			missionselectionpanel.IsVisible =  missionselectionpanel.IsInteractive = true;
			briefPanel.IsVisible =  briefPanel.IsInteractive = false;
		}
	}
}

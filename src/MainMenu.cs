/*
 * Runs the title screen: Start animates the title in, its oncomplete callback slides in the
 * buttons, play loads scene index 1 and rate calls TsAdsManager.RateUs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

	void Start(){
		Screen.fullScreen = false;
		GameObject.Find("Kid").GetComponent<tk2dSpriteAnimator>().Play ();

		//titre_button
		iTween.MoveTo(GameObject.Find("Title"),iTween.Hash("x",-2.486126f, "y",0.9803456f, "time", 1.0f, "delay", 0.5f,"easetype", iTween.EaseType.easeOutElastic,"oncomplete","BtnsM","oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Reached only through the title tween's oncomplete string, so renaming it stops the buttons
	/// from animating in.
	/// </summary>
	void BtnsM()
	{
		//Btns_button
		iTween.MoveTo(GameObject.Find("PlayBtn"),iTween.Hash("x",-3.966216f, "y",-1.451231f, "time", 1.0f, "delay", 0.1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("RateBtn"),iTween.Hash("x",-3.966216f, "y",-2.53f, "time", 1.0f, "delay", 0.2f,"easetype", iTween.EaseType.easeOutElastic));
	}
	//bouton
	void play(){
		Application.LoadLevel (1);
	}

	void rate(){
		TsAdsManager.RateUs ();
	}
	
	void Update () {
		// Reapplied every frame to keep landscape orientation.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	 
}

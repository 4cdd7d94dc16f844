/*
 * Drives the main menu screen. On Start it logs a screen view, shows the privacy policy button
 * and, a tenth of a second later, starts iTween animations. The clouds loop toward their end point
 * while the title, two characters and three buttons slide in one after another, each step
 * scheduled by Invoke. Escape opens the quit popup by scaling it up and shows an interstitial, or
 * quits at once if no popup is assigned. Public click handlers play sounds, log, open pages,
 * change scene or quit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainView : MonoBehaviour {

	public GameObject title;
	public GameObject privacyPolicyButton;
	public GameObject quitPopup;
	public RectTransform titleEndPoint;
	public GameObject clouds;
	public RectTransform cloudsEndPoint;
	public GameObject character1;
	public GameObject character2;
	public RectTransform character1EndPoint;
	public RectTransform character2EndPoint;
	public GameObject playButton;
	public GameObject rateUsButton;
	public GameObject moreInfoButton;
	public RectTransform playButtonEndPoint;
	public RectTransform rateUsButtonEndPoint;
	public RectTransform moreInfoButtonEndPoint;

	void Start ()
	{
		UniversalAnalytics.LogScreenView("Main Menu");

		privacyPolicyButton.SetActive(true);
		// Invoke finds the method by its name string, so renaming SetViewContents without updating
		// this string silently stops the whole intro animation.
		Invoke("SetViewContents",0.1f);
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(quitPopup != null)
			{
				// The popup counts as hidden whenever its scale is not exactly one, so pressing
				// Escape while it is already open does nothing.
				if(quitPopup.GetComponent<RectTransform>().localScale != Vector3.one)
				{
					Hashtable ht = new Hashtable();
					ht.Add("scale",Vector3.one);
					ht.Add("time",0.5f);
					iTween.ScaleTo(quitPopup.gameObject,ht);

					ShowCharboostMethods.instance.showCharboostInterstitial("Quit");
				}
			}
			else
			{
				OnQuitYesButtonClicked();
			}
		}
	}

	/// <summary>
	/// Stops all running tweens
	/// </summary>
	void OnDestroy()
	{
		iTween.Stop();
	}

	/// <summary>
	/// Sets the view contents
	/// </summary>
	void SetViewContents()
	{
		cloudsMovement();
		titleMovement();
	}

	#region UIActions
	void MoveAction(GameObject obj,RectTransform pos,float time,iTween.EaseType actionType)
	{
		Hashtable hash = new Hashtable();
		// Only x and y of the end point's world position are passed, so the moved object's z is
		// not targeted.
		hash.Add("x",pos.position.x);
		hash.Add("y",pos.position.y);
		hash.Add("time",time);
		hash.Add("easetype",actionType);
		iTween.MoveTo(obj,hash);
	}
	void MoveActionLoop(GameObject obj,RectTransform pos,float time,iTween.EaseType actionType,iTween.LoopType loopType)
	{
		Hashtable hash = new Hashtable();
		hash.Add("x",pos.position.x);
		hash.Add("y",pos.position.y);
		hash.Add("time",time);
		hash.Add("easetype",actionType);
		hash.Add("looptype",loopType);
		iTween.MoveTo(obj,hash);
	}
	void RotateAction(GameObject obj,float roatationamount,float t,iTween.EaseType actionType,iTween.LoopType loopType)
	{
		Hashtable hash = new Hashtable();
		hash.Add("z",roatationamount);
		hash.Add("time",t);
		hash.Add("easetype",actionType);
		hash.Add("looptype",loopType);
		iTween.RotateTo(obj,hash);
	}
	#endregion

	/// <summary>
	/// Characters animation
	/// </summary>
	void cloudsMovement()
	{
		// With loop type loop, each 30 second pass restarts from the starting position, so the
		// clouds jump back rather than reversing.
		MoveActionLoop(clouds,cloudsEndPoint,30,iTween.EaseType.linear,iTween.LoopType.loop);
	}

	void titleMovement()
	{
		MoveAction(title,titleEndPoint,0.5f,iTween.EaseType.easeInOutBounce);
		// Each step invokes the next by name after 0.5 seconds, the same as the tween time, so one
		// element starts as the previous lands: title at 0, character1 at 0.5, character2 at 1.0,
		// play at 1.5, rate us at 2.0 and more info at 2.5 seconds.
		Invoke("character1MovesInn",0.5f);
	}
	void character1MovesInn()
	{
		MoveAction(character1,character1EndPoint,0.5f,iTween.EaseType.easeInOutBounce);
		Invoke("character2MovesInn",0.5f);
	}
	void character2MovesInn()
	{
		MoveAction(character2,character2EndPoint,0.5f,iTween.EaseType.easeInOutBounce);
		Invoke("playButtonMovesInn",0.5f);
	}
	void playButtonMovesInn()
	{
		MoveAction(playButton,playButtonEndPoint,0.5f,iTween.EaseType.easeInOutBounce);
		Invoke("rateusButtonMovesInn",0.5f);
	}
	void rateusButtonMovesInn()
	{
		MoveAction(rateUsButton,rateUsButtonEndPoint,0.5f,iTween.EaseType.easeInOutBounce);
		Invoke("moreFunButtonMovesInn",0.5f);
	}
	void moreFunButtonMovesInn()
	{
		MoveAction(moreInfoButton,moreInfoButtonEndPoint,0.5f,iTween.EaseType.easeInOutBounce);
		// The play button's Button component is switched on here, when the last element starts
		// moving, 2.5 seconds into the chain.
		playButton.GetComponent<Button>().enabled=true;
	}
	#region UI BUTTON CLICK EVENTS
	public void OnPlayButtonClicked()
	{
		GameManager.instance.LogDebug("Play Clicked");
		SoundManager.instance.PlayButtonClickSound();
		NavigationManager.instance.ReplaceScene(GameScene.SELECTION);

	}

	public void OnRateUsButtonClicked()
	{
		SoundManager.instance.PlayButtonClickSound();
		GameManager.instance.LogDebug("RateUs Clicked");
		SoundManager.instance.PlayButtonClickSound();
	}

	public void OnMoreFunButtonClicked()
	{
		SoundManager.instance.PlayButtonClickSound();
		GameManager.instance.LogDebug("MoreFun Clicked");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Zalneno%20Games&hl=en");
	}

	public void OnNoAdsButtonClicked()
	{
		GameManager.instance.LogDebug("NoAds Clicked");
	}

	public void OnPrivacyPolicyButtonClicked()
	{
		GameManager.instance.LogDebug("PrivacyPolicy Clicked");
		Application.OpenURL("http://woofiegames.blogspot.com/");
	}

	public void OnQuitNoButtonClicked()
	{
		GameManager.instance.LogDebug("QuitNo Clicked");
		// Scale zero hides the popup and lets the Escape check in Update open it again.
		quitPopup.GetComponent<RectTransform>().localScale = Vector3.zero;
	}

	public void OnQuitYesButtonClicked()
	{
		GameManager.instance.LogDebug("QuitYes Clicked");
		Application.Quit();
	}
	#endregion
}

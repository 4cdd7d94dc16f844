/*
 * Runs one lounge screen: an intro animation ends by showing four repair buttons, and each button
 * opens a repair sub-scene for an aquarium, a fan, a TV or a guitar. Nearly every step is chained
 * through Invoke, coroutine delays and iTween moves. Each method usually ends by scheduling the
 * next one by name, while drag, collision and click callbacks restart the chain after waiting for
 * the player. GameManager.instance.subScene decides which objects the shared handlers touch, and
 * GameManager.instance.itemsCounter counts hits toward each step's threshold. A finished sub-scene
 * passes through the well-done screen and a loading screen to afterCheckingDone, which marks it
 * repaired. Four completions unlock the high-five and congratulation screens.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// State lives in private flags plus the shared GameManager fields. Most private methods are
/// reached only through Invoke strings, so each string must match its method name exactly; a
/// renamed method stops its chain at that point. Most public methods are not called inside this
/// class and serve as entry points for UI and ApplicatorListener events.
/// </summary>
public class TvLoungeView : MonoBehaviour {

	/// <summary>
	/// Incremented once per completed sub-scene in afterCheckingDone; when it reaches 4, the
	/// high-five is scheduled.
	/// </summary>
	private int sceneCompletionCounter;
	/// <summary>
	/// These repair markers stay 0 until the matching sub-scene completes, then become 1.
	/// checkingActiveParticles re-shows a scene's pointing particles only when its marker is 1.
	/// </summary>
	private int aquariumRepair;
	private int guitarRepair;
	private int fanRepair;
	private int tvRepair;
	/// <summary>
	/// Guards MoveCurrentItem so only one item-flight animation runs at a time; it is false during
	/// that coroutine's 0.8 s wait.
	/// </summary>
	private bool buttonFlag = true;

	//main game screens
	public GameObject guitarButton;
	public GameObject fanButton;
	public GameObject tvButton;
	public GameObject aquariumButton;
	public GameObject welldoneScreen;
	public GameObject congratulationScreen;
	public GameObject mainBackGround; 
	public GameObject pictureHand;
	public RectTransform pictureHandEndPoint;
	public GameObject character;
	public GameObject rightArm;
	public GameObject highFive;
	public RectTransform characterEndPoint;
	public CharacterAnimation characterAnimation;
	public GameObject smashText;
	public GameObject snapText;
	public GameObject powText;
	public GameObject smash2Text;
	public RectTransform tvZoomEndPoint;
	public RectTransform aquariumZoomPoint;
	public RectTransform fanZoomPoint;
	public RectTransform guitarZoomPoint;
	public GameObject goodJob;
	public GameObject weldoneOkButton;
	public RectTransform goodJobEndPoint;
	public RectTransform okButtonEndPoint;

	//Scene Loading
	public GameObject loadingScreen;



	//Aquarium Scene
	public GameObject bg;
	public GameObject aquariumScene;
	public GameObject aquariumBg;
	public GameObject aquariumPointingParticles;


	//common among aquarium and tv scene
	public GameObject shower;
	public RectTransform showerStartPoint;
	public RectTransform showerEndPoint;
	public GameObject progressBar;
	public Image powerBar;
	public RectTransform progressBarStartPoint;
	public RectTransform progressBarEndPoint;
	public GameObject drop1;
	public GameObject drop2;
	public GameObject drop3;
	public GameObject drop4;
	public GameObject drop5;
	public GameObject dustLayer1;
	public GameObject dustLayer2;
	public GameObject duster;
	public GameObject towel;
	public GameObject bubble;







	public GameObject waterBottle;
	public GameObject waterBottleHand;
	public RectTransform waterBottleEndPoint;
	public RectTransform waterBottlePlacePoint;
	public RectTransform waterBottleHandEndPoint;
	public RectTransform waterBottleStartPoint;

	public GameObject tap;
	public GameObject tapHand;
	public RectTransform tapEndPoint;
	public RectTransform tapStartPoint;
	public GameObject aquariumHand;
	public RectTransform aquariumHandEndPoint;


	public GameObject aquariumUpperPart;
	public RectTransform aquariumUpperPosition;
	public GameObject waterLayer;
	public RectTransform waterLayerEndPoint;
	public GameObject waterDrops;
	public GameObject tankWaterLayer;
	public RectTransform tanklayerEndPoint;
	/// <summary>
	/// Bubble prefabs; producingTankBubbles picks indices 0 to 3 (Random.Range with an int upper
	/// bound of 4 excludes 4), so at least four entries are required.
	/// </summary>
	public GameObject[] tankBubble;
	public GameObject tankBubblePosition;
	public GameObject tankBubblePosition2;
	public GameObject aquarium;
	public RectTransform tankBubbleEndPoint;
	public RectTransform tankBubbleEndPoint2;
	public GameObject bigFish;
	public GameObject smallFish;
	public RectTransform fishLeftEndPoint;
	public RectTransform fishRightEndPoint;

	//Items Popup
	public Image CurrentItem;
	public Image itemImage;
	public GameObject ScrollContentItems;
	public RectTransform ItemsEndPoints;
	public GameObject grid;
	public RectTransform gridEndPoint;
	public RectTransform gridStartPoint;
	public GameObject oKButton;

	public GameObject mainAquarium;
	public GameObject aquariumParent;
	public GameObject aquariumRepaired;
	public RectTransform repairedAquariumPosition;

	public RectTransform leftEndPoint;
	public RectTransform rightEndPoint;




	//Fan Scene
	public GameObject fanScene;
	public GameObject fanbg;
	public GameObject fanPointingParticles;




	public GameObject dustRemover;
	public RectTransform dustRemoverStartPoint;
	public RectTransform dustRemoverEndPoint;

	public GameObject dust1arrow;
	public GameObject dust2arrow;
	public GameObject woodArrow;
	public GameObject plantArrow;


	public GameObject fanDrop1;
	public GameObject fanDrop2;
	public GameObject fanDrop3;
	public GameObject fanDrop4;
	public GameObject fanDrop5;
	public GameObject fanWing;
	public GameObject fandustlayer1;
	public GameObject fandustlayer2;
	public GameObject switchButton;
	public GameObject switchHand;
	public GameObject greenWire;
	public GameObject yellowWire;
	public GameObject purpleWire;
	public GameObject switchBoard;
	public Sprite switchBoardRepair;
	/// <summary>
	/// Connected-wire sprites for the fan popup, indexed 0 green, 1 yellow, 2 purple by the wire
	/// collision handlers.
	/// </summary>
	public Sprite[] Wires;
	public GameObject wireJoiningPopup;
	public GameObject whiteSwitch;
	public GameObject whiteSwitchPlace;

	public GameObject repairedFan;
	public GameObject damagedFan;

	//Tv Scene
	public GameObject tvBg;
	public GameObject tvScene;
	public GameObject tvPointingParticles;
	public GameObject tvWires;
	public Image brokenWires;
	public RectTransform tvWiresStartPoint;
	public RectTransform tvWiresEndPoint;
	public GameObject tvWireHand;
	public RectTransform tvWireHandEndPoint;

	public GameObject blackScreen1;
	public GameObject blackScreen2;
	public GameObject tvDrop1;
	public GameObject tvDrop2;
	public GameObject tvDrop3;
	public GameObject tvDrop4;
	public GameObject tvDrop5;
	public GameObject tvScreen;
	public GameObject tvRemote;
	public RectTransform tvRemoteStartPoint;
	public RectTransform tvRemoteEndPoint;
	public GameObject tvRemoteButton;

	public GameObject woofieText;
	public GameObject mainWoofieText;
	public GameObject firework;
	public GameObject tvwiresJoiningPopup;
	public GameObject tvGreenWire;
	public GameObject tvYellowWire;
	public GameObject tvPurpleWire;
	/// <summary>
	/// Connected-wire sprites for the TV popup, using the same 0 green, 1 yellow, 2 purple indexing
	/// as the fan's Wires.
	/// </summary>
	public Sprite[] tvWiresSprite;
	public GameObject tvMainBlackScreen;

	//Guitar Scene
	public GameObject blackScreen;
	public GameObject guitarScene;
	public GameObject guitarMakingPopUp;
	public GameObject guitarPointingParticles;
	public GameObject joiningGuitar;
	public GameObject finalGuitar;
	public GameObject guitarwire1;
	public GameObject guitarwire2;
	public GameObject guitarwire3;
	/// <summary>
	/// Connected-wire sprites for the guitar, indexed 0, 1, 2 and applied to guitarwire1,
	/// guitarwire2 and guitarwire3 by the green, yellow and purple handlers.
	/// </summary>
	public Sprite[] guitarWires;
	public GameObject guitarWireHand;
	public RectTransform guitarWireHandEndPoint;
	public Image damagedGuitar;
	public Sprite repairedGuitar;

	/// <summary>
	/// One-shot guards. Each tool's begin-drag slides the progress bar in only on the first drag.
	/// The scene-start methods set these back to true so the next sub-scene gets its own first
	/// drag.
	/// </summary>
	private bool showerFlag = true;
	private bool dusterFlag = true;
	private bool towelFlag = true;
	/// <summary>
	/// Cleared on the first tap press and not set back anywhere in this class, so the tap sequence
	/// runs once for the life of this view.
	/// </summary>
	private bool tapFlag = true;
	/// <summary>
	/// Gates producingTankBubbles: makingPause clears it and makingResume sets it again.
	/// </summary>
	private bool stopBubbles = true;
	private bool greenFlag = true;
	private bool yellowFlag = true;
	private bool purpleFlag = true;
	/// <summary>
	/// Keeps the TV black-screen flicker loop running; onClickRemoteButton clears it, and nothing
	/// in this class sets it back.
	/// </summary>
	private bool tvOffFlag = true;
	/// <summary>
	/// Lets appearBlackScreen schedule the shower on its first pass only, not on every flicker
	/// cycle.
	/// </summary>
	private bool showerComeFlag = true;




	// Use this for initialization
	void Start () {

		// The intro starts with the looping picture-hand hint; the rest of the intro waits for
		// onCollisionPictureWithWall.
		SetViewContents ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void ShowAd()
	{
		// Shows an interstitial through the ShowCharboostMethods singleton, passing "Mid". Only
		// the fan completion in afterCheckingDone calls this.
		ShowCharboostMethods.instance.showCharboostInterstitial ("Mid");
	}

	void SetViewContents()
	{
	
		pictureHandMovement ();

	
	}



	/// <summary>
	/// Tweens x and y uniformly to ScaleFactor and sets z scale to 0. For example, ScaleFactor 0
	/// shrinks the object to nothing, which is how the wire popups close.
	/// </summary>
	void ScaleAction (GameObject obj, float ScaleFactor, float time, iTween.EaseType type) {
		Hashtable hash = new Hashtable();
		hash.Add("scale", new Vector3(ScaleFactor , ScaleFactor , 0));
		hash.Add("time", time);
		hash.Add("easetype", type);
		iTween.ScaleTo(obj, hash);
	}

	/// <summary>
	/// Supplies only x and y, read from pos's world position when the call is made. The floats are
	/// copied into the hashtable, so moving pos later does not retarget a running tween.
	/// </summary>
	void MoveAction(GameObject obj,RectTransform pos,float time,iTween.EaseType actionType)
	{
		Hashtable hash = new Hashtable();
		hash.Add("x",pos.position.x);
		hash.Add("y",pos.position.y);
		hash.Add("time",time);
		hash.Add("easetype",actionType);
		iTween.MoveTo(obj, hash);

	}

	/// <summary>
	/// Same as MoveAction plus a loop type. Callers pass none for a one-shot move, loop to restart
	/// from the start point each cycle (the hint hands), or pingPong to go back and forth.
	/// </summary>
	void MoveActionLoop(GameObject obj,RectTransform pos,float time,iTween.EaseType actionType,iTween.LoopType loopType)
	{
		Hashtable hash = new Hashtable();
		hash.Add("x",pos.position.x);
		hash.Add("y",pos.position.y);
		hash.Add("time",time);
		hash.Add("easetype",actionType);
		hash.Add ("looptype", loopType);
		iTween.MoveTo(obj, hash);

	}


	/// <summary>
	/// Uniform x/y scale tween with a loop type; z scale is set to 0, as in ScaleAction.
	/// </summary>
	void ScaleActionLoop(GameObject obj, float scaleval, float time, iTween.EaseType actionType, iTween.LoopType loopType)
	{
		Hashtable hash = new Hashtable();
		hash.Add("scale", new Vector3(scaleval,scaleval,0));
		hash.Add("time",time);
		hash.Add("easetype",actionType);
		hash.Add ("looptype", loopType);
		iTween.ScaleTo(obj, hash);
	}

	/// <summary>
	/// Rotates to the absolute z angle rotationAmout in degrees; x and y are not passed.
	/// </summary>
	void RotateAction(GameObject obj,float rotationAmout,float time,iTween.EaseType actionType)
	{
		Hashtable hash = new Hashtable();
		hash.Add("z",rotationAmout);
		hash.Add("time",time);
		hash.Add("easetype",actionType);
		iTween.RotateTo(obj, hash);

	}

	/// <summary>
	/// With pingPong and -5, as the woofie texts use, the object rocks between its current z angle
	/// and -5 degrees for as long as the tween lives.
	/// </summary>
	void RotateActionLoop(GameObject obj,float rotationAmout,float time,iTween.EaseType actionType,iTween.LoopType loopType)
	{
		Hashtable hash = new Hashtable();
		hash.Add("z",rotationAmout);
		hash.Add("time",time);
		hash.Add("easetype",actionType);
		hash.Add ("looptype", loopType);
		iTween.RotateTo(obj, hash);
	}

	/// <summary>
	/// Empties the bar before sliding it in, so each tool (shower, duster, towel) fills it from 0
	/// toward 1.
	/// </summary>
	void progressBarInn()
	{
		powerBar.fillAmount = 0;
		MoveAction (progressBar,progressBarEndPoint,0.5f,iTween.EaseType.easeInOutBack);
	}

	void progressBarOut()
	{
		MoveAction (progressBar,progressBarStartPoint,0.5f,iTween.EaseType.easeInOutBack);
	}


	void pictureHandMovement()
	{
		// Loops forever until onCollisionPictureWithWall hides the hand.
		MoveActionLoop (pictureHand, pictureHandEndPoint, 2f, iTween.EaseType.linear, iTween.LoopType.loop);
	}

	void characterMovementSound()
	{
		SoundManager.instance.playCharacterComesSound();
	}

	/// <summary>
	/// The walk and its stop both take 3 s, so the walking animation ends as the move finishes.
	/// </summary>
	void CharacterMovement()
	{
		MoveActionLoop (character, characterEndPoint, 3f, iTween.EaseType.linear, iTween.LoopType.none);
		Invoke ("characterMovementStop", 3f);
	}

	/// <summary>
	/// The text chain starts 1 s after the stop, with stages 1.5 s apart; the arm stops at 4 s,
	/// partway through that chain.
	/// </summary>
	void characterMovementStop()
	{
		characterAnimation.StopCharacterWalking ();
		Invoke ("characterArmMovementStop", 4f);
		Invoke ("smashTextActive", 1f);
	}

	void characterArmMovementStop()
	{
		characterAnimation.stopArmMovement ();
	}

	/// <summary>
	/// Each stage plays the blast sound, hides the previous text, shows its own text's first child
	/// and pops it to 0.7 scale. With this stage at t=0, pow runs at 1.5 s, snap at 3 s, smash2 at
	/// 4.5 s, its removal at 6 s and the repair buttons at 6.5 s.
	/// </summary>
	void smashTextActive()
	{
		SoundManager.instance.playBlastSound ();
		smashText.transform.GetChild(0).gameObject.SetActive (true);
		ScaleActionLoop (smashText, 0.7f,0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
		Invoke ("powTextActive", 1.5f);

	}

	void powTextActive()
	{
		SoundManager.instance.playBlastSound ();
		smashText.SetActive (false);
		powText.transform.GetChild(0).gameObject.SetActive (true);
		ScaleActionLoop (powText, 0.7f,0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
		Invoke ("snapTextActive", 1.5f);
	}

	void snapTextActive()
	{
		SoundManager.instance.playBlastSound ();
		powText.SetActive (false);
		snapText.transform.GetChild(0).gameObject.SetActive (true);
		ScaleActionLoop (snapText, 0.7f,0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
		Invoke ("smash2TextActive", 1.5f);

	}

	void smash2TextActive()
	{
		SoundManager.instance.playBlastSound ();
		snapText.SetActive (false);
		smash2Text.transform.GetChild(0).gameObject.SetActive (true);
		ScaleActionLoop (smash2Text, 0.7f,0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
		Invoke("smash2TextDissAppear",1.5f);
	}

	void smash2TextDissAppear()
	{
		smash2Text.SetActive (false);
		Invoke ("makingButtonsActivate", 0.5f);
	}

	/// <summary>
	/// Shows the four buttons and enables their Button components. makingbuttonActive does only the
	/// enabling; it is used after a sub-scene, when the clicked button stays hidden.
	/// </summary>
	void makingButtonsActivate()
	{
		fanButton.SetActive (true);
		guitarButton.SetActive (true);
		tvButton.SetActive (true);
		aquariumButton.SetActive (true);

		fanButton.GetComponent<Button> ().enabled = true;
		guitarButton.GetComponent<Button> ().enabled = true;
		tvButton.GetComponent<Button> ().enabled = true;
		aquariumButton.GetComponent<Button> ().enabled = true;
	}

	void makingbuttonActive()
	{
		fanButton.GetComponent<Button> ().enabled = true;
		guitarButton.GetComponent<Button> ().enabled = true;
		tvButton.GetComponent<Button> ().enabled = true;
		aquariumButton.GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Called as soon as a scene button is clicked, so no second sub-scene can start during the
	/// zoom and loading delays.
	/// </summary>
	void makingbuttondFalse()
	{
		fanButton.GetComponent<Button> ().enabled = false;
		guitarButton.GetComponent<Button> ().enabled = false;
		tvButton.GetComponent<Button> ().enabled = false;
		aquariumButton.GetComponent<Button> ().enabled = false;
	}

	void goodjobMovesInn()
	{
		MoveActionLoop (goodJob, goodJobEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.none);
		// The OK button starts 1.2 s later, once goodJob's 1 s slide has ended.
		Invoke ("okButtonMovesInn", 1.2f);
	}


	void okButtonMovesInn()
	{
		MoveActionLoop (weldoneOkButton, okButtonEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.none);
	}

	void openingLoadingScene()
	{
		// A fresh loading-screen instance is created on every call and parented with
		// worldPositionStays false, so it keeps the prefab's local layout under mainBackGround;
		// nothing in this class destroys it.
		GameObject g = Instantiate (loadingScreen, new Vector3 (0f, 0f, 0f), Quaternion.identity);
		g.transform.SetParent (mainBackGround.transform,false);
	}

	void scaleOutPopUp()
	{
		// Shrinks this view's own object to 0.5 over 1 s; at 0.5 s scaleToZero starts a 0.5 s
		// tween toward 0 and plays the pop-out sound.
		ScaleAction (this.gameObject, 0.5f, 1f, iTween.EaseType.easeInBack);
		Invoke("scaleToZero",0.5f);
	}

	void scaleToZero()
	{
		SoundManager.instance.playPopoutSound ();
		ScaleAction (this.gameObject, 0, 0.5f, iTween.EaseType.easeInBack);
	}

	void startingAquariumScene()
	{
		// Resets the shared counter and all tool and wire guards before the shower arrives, so
		// each one-shot guard fires afresh in this sub-scene. The collider re-enables apply to the
		// aquarium's own drop objects.
		GameManager.instance.subScene = "TankRepairing";
		GameManager.instance.itemsCounter = 0;

		showerFlag = true;
		dusterFlag = true;
		towelFlag = true;
		yellowFlag = true;
		greenFlag = true;
		purpleFlag = true;
	
		drop1.GetComponent<Collider2D> ().enabled = true;
		drop2.GetComponent<Collider2D> ().enabled = true;
		drop3.GetComponent<Collider2D> ().enabled = true;
		drop4.GetComponent<Collider2D> ().enabled = true;
		drop5.GetComponent<Collider2D> ().enabled = true;

		showerComesInn ();
	}

	/// <summary>
	/// Waits 0.5 s, then adds 0.5 to alpha. A drop part starting at alpha 0 reaches 0.5 after one
	/// shower hit and 1 after a second hit on the same drop.
	/// </summary>
	IEnumerator dropColorIncreses(Image img)
	{
		yield return new WaitForSeconds (0.5f);
		img.color = new Vector4 (img.color.r,img.color.g,img.color.b,img.color.a + 0.5f);

	}

	/// <summary>
	/// Lowers alpha by 0.025 per call while it is above 0. From 1 it takes about 40 calls to reach
	/// 0, which matches the roughly 40 duster hits of 0.025 that fill the progress bar.
	/// </summary>
	void ColorDecreses(Image img)
	{
		if (img.color.a>0) {
			img.color = new Vector4 (img.color.r,img.color.g,img.color.b,img.color.a -0.025f);
		}

	}

	/// <summary>
	/// The shower is shared by the aquarium, fan and TV flows. Its ApplicatorListener is enabled
	/// once the 1 s slide-in has ended.
	/// </summary>
	void showerComesInn()
	{

		shower.SetActive (true);
		MoveAction (shower,showerEndPoint,1f,iTween.EaseType.linear);
		Invoke ("makingShowerListenerOn", 1f);
	}

	void makingShowerListenerOn()
	{
		shower.GetComponent<ApplicatorListener> ().enabled = true;
	}

	/// <summary>
	/// Restores the 0.45 scale and settles the shower at the end point. 1.2 s later it slides out,
	/// and the duster follows 1 s after that.
	/// </summary>
	void showerMovingOut()
	{
		SoundManager.instance.playToolGoesSound ();
		shower.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0.45f, 0.45f, 0.45f);
		MoveAction (shower,showerEndPoint,1f,iTween.EaseType.linear);
		Invoke ("showerGoesOut", 1.2f);

	}

	void showerGoesOut()
	{

		// Leaving takes 0.5 s, and the next tool is scheduled at 1 s, so the two never overlap on
		// screen.
		MoveAction (shower,showerStartPoint,0.5f,iTween.EaseType.linear);
		Invoke ("dusterComesInn", 1f);
	}

	void dusterComesInn()
	{

		duster.SetActive (true);
		// The duster enters at the same end point the shower used, since every cleaning tool
		// shares showerEndPoint and showerStartPoint.
		MoveAction (duster,showerEndPoint,1f,iTween.EaseType.linear);
		Invoke ("makingDusterListenerOn", 1f);
	}

	void makingDusterListenerOn()
	{
		duster.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void dusterStartsPosition()
	{
		SoundManager.instance.playToolGoesSound ();
		// Hides the duster's first child before it leaves, matching how the shower hides its child
		// when its bar fills.
		duster.transform.GetChild (0).gameObject.SetActive(false);
		MoveAction (duster,showerEndPoint,1f,iTween.EaseType.linear);
		Invoke ("dusterMovingOut", 1.2f);

	}

	void dusterMovingOut()
	{

		MoveAction (duster,showerStartPoint,0.5f,iTween.EaseType.linear);
		Invoke ("TowelcomesInn", 1f);
	}

	void TowelcomesInn () {
		
		// Unlike the shower and duster, the towel is not activated here, so it must already be
		// active in the hierarchy to be seen.
		MoveAction (towel,showerEndPoint,1f,iTween.EaseType.linear);
	
		Invoke ("towelListenersOn", 1.2f);
	}

	void towelListenersOn()
	{
		towel.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void towelStartsPosition()
	{
		SoundManager.instance.playToolGoesSound ();
		// Settles the towel at the end point; it leaves 1.2 s later.
		MoveAction (towel,showerEndPoint,1f,iTween.EaseType.linear);
		Invoke ("towelMovingOut", 1.2f);

	}

	void towelMovingOut()
	{

		// Branch point of the shared cleaning sequence: the current subScene picks the next step.
		// The guitar flow never reaches here because it has no cleaning tools.
		MoveAction (towel,showerStartPoint,0.5f,iTween.EaseType.linear);


		if (GameManager.instance.subScene == "FanRepairing") {
			Invoke ("fanSwitchHandsAppear", 1f);
		}

		if (GameManager.instance.subScene == "TvRepairing") {
			Invoke ("tvRemotesComes", 1f);
		}

		if (GameManager.instance.subScene == "TankRepairing") {
			Invoke ("BottleTapComesInn", 1f);
		}


	}
		/// <summary>
		/// Brings the bottle and tap in together over 1 s, then starts the looping hint over the
		/// bottle and enables dragging it.
		/// </summary>
		void BottleTapComesInn () {
		waterBottle.SetActive (true);
		tap.SetActive (true);

		MoveAction (waterBottle, waterBottleEndPoint,1f, iTween.EaseType.linear);
		MoveAction (tap, tapEndPoint,1f, iTween.EaseType.linear);

			Invoke ("bottleHandMovement", 1.2f);




	}

	void bottleHandMovement()
	{


		// Makes the bottle draggable toward "bottleplace", which onCollisionBottleWithPlace
		// handles.
		waterBottle.GetComponent<ApplicatorListener> ().enabled = true;
		waterBottleHand.SetActive (true);
		MoveActionLoop (waterBottleHand, waterBottleHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);


	}

	void tapHandAppear()
	{
		tapHand.SetActive (true);
	}

	void fillingWater()
	{
		// Runs 3 s after the tap press. The bottle's water layer rises over 5 s, and the tap
		// leaves 0.5 s after the rise ends.
		tapHand.SetActive (false);
		SoundManager.instance.playFillingWaterVoice (true);
		waterBottle.transform.GetChild(0).gameObject.SetActive(true);
		MoveAction (waterLayer, waterLayerEndPoint, 5f, iTween.EaseType.linear);

		Invoke ("tapMovingOut", 5.5f);
	}

	void tapMovingOut()
	{
		SoundManager.instance.playFillingWaterVoice (false);
		// Hides the tap's running-water child before it slides back out.
		tap.transform.GetChild(0).gameObject.SetActive(false);
		MoveAction (tap, tapStartPoint,0.5f, iTween.EaseType.linear);

		Invoke ("aquariumHandApper", 0.7f);

	}

	void aquariumHandApper()
	{
		// Second drag target: enables the tank top's collider and re-enables bottle dragging,
		// which onCollisionBottleWithPlace turned off after the first placement.
		aquariumHand.SetActive (true);
		MoveActionLoop (aquariumHand, aquariumHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);



		aquariumUpperPart.GetComponent<Collider2D> ().enabled = true;
		waterBottle.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void bottleRotation()
	{
		// Tilts the bottle to a fixed 96 degrees about z and shows the pouring drops; the tank's
		// water starts rising 3 s later.
		waterBottle.transform.GetChild(0).gameObject.SetActive(false);
		waterBottle.GetComponent<RectTransform>().eulerAngles = new Vector3(0f,0f,96f);
		waterDrops.SetActive (true);

		Invoke ("fillingTank", 3f);




	}


	void fillingTank()
	{
		// The tank layer rises over 3 s, and the bottle leaves 0.2 s after that.
		tankWaterLayer.SetActive (true);
		SoundManager.instance.playFillingWaterVoice (true);
		MoveAction (tankWaterLayer, tanklayerEndPoint, 3f, iTween.EaseType.linear);

		Invoke ("waterBottleMovingOut", 3.2f);
	}

	void waterBottleMovingOut()
	{
		waterDrops.SetActive (false);
		SoundManager.instance.playFillingWaterVoice (false);
		// Returns the bottle to 0 rotation as it slides back out after pouring.
		waterBottle.GetComponent<RectTransform>().eulerAngles = new Vector3(0f,0f,0f);
		MoveAction (waterBottle, waterBottleStartPoint,0.5f, iTween.EaseType.linear);
		Invoke ("fishesBubbleActivate", 1f);
	}

	void fishesBubbleActivate()
	{
		// Starts the endless bubble coroutine and the fish patrol, then brings in the decoration
		// grid 1 s later.
		StartCoroutine (instantiateBubbles ());
		bigFish.SetActive (true);
		fishesLeftMovement ();
		Invoke ("itemGridsCome", 1f);
	}

	void itemGridsCome()
	{
		MoveAction (grid, gridEndPoint, 1f, iTween.EaseType.linear);
	}

	void producingTankBubbles()
	{
		// Spawns one bubble at tankBubblePosition and one second later another from
		// tankBubblePosition2; each is destroyed 1 s after spawning. Since instantiateBubbles
		// calls this every 0.2 s, about five bubbles per second rise from each spot while
		// stopBubbles is true.
		if (stopBubbles) {
			int pos = Random.Range (0, 4);
			GameObject t = Instantiate (tankBubble [pos], tankBubblePosition.transform.localPosition, Quaternion.identity);
			MoveAction (t, tankBubbleEndPoint, 1f, iTween.EaseType.linear);

			// Parented after the move is started, with worldPositionStays false, so the spawn
			// coordinates are treated as local to the aquarium.
			t.transform.SetParent (aquarium.transform, false);
			Destroy (t, 1f);
			Invoke ("producingTankBubbles2", 1f);
		}
	}

	/// <summary>
	/// Has no stopBubbles check of its own; whether it runs depends on producingTankBubbles having
	/// scheduled it.
	/// </summary>
	void producingTankBubbles2()
	{
		int pos = Random.Range (0, 4);
		GameObject t = Instantiate (tankBubble [pos], tankBubblePosition2.transform.localPosition, Quaternion.identity);
		MoveAction (t, tankBubbleEndPoint2, 1f, iTween.EaseType.linear);

		t.transform.SetParent (aquarium.transform, false);
		Destroy (t, 1f);
	}



	/// <summary>
	/// The fish alternates every 3 s between the two end points. At rotation (0,0,0) it faces one
	/// way; at (180,0,180), which equals a half turn about y, the sprite is mirrored. The two
	/// methods keep rescheduling each other through Invoke.
	/// </summary>
	void fishesLeftMovement()
	{
		bigFish.GetComponent<RectTransform> ().eulerAngles = new Vector3(0f,0f,0f);
		MoveAction (bigFish, fishLeftEndPoint, 3f, iTween.EaseType.linear);

		Invoke ("fishesRightMovement" ,3f);
	}

	void fishesRightMovement()
	{
		bigFish.GetComponent<RectTransform> ().eulerAngles = new Vector3(180f,0f,180f);
		MoveAction (bigFish, fishRightEndPoint, 3f, iTween.EaseType.linear);

		Invoke ("fishesLeftMovement" ,3f);
	}

	/// <summary>
	/// Called on every duster hit. It takes one ColorDecreses step off every drop image in the
	/// current sub-scene, so the drops fade over the same hits that fill the bar. The fan branch
	/// also fades both dust layers, the tank branch only dustLayer1, and the TV branch none.
	/// </summary>
	void dissapearDropsDust()
	{
		if (GameManager.instance.subScene == "FanRepairing") {
			// The GetChild indices assume drop1 and drop3 have at least two children and drop2,
			// drop4 and drop5 at least four, matching what onCollisionShowerWithDrops turns on.
			ColorDecreses (fanDrop1.GetComponent<Image> ());
			ColorDecreses (fanDrop1.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop1.transform.GetChild (1).gameObject.GetComponent<Image> ());

			ColorDecreses (fanDrop2.GetComponent<Image> ());
			ColorDecreses (fanDrop2.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop2.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop2.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop2.transform.GetChild (3).gameObject.GetComponent<Image> ());

			ColorDecreses (fanDrop3.GetComponent<Image> ());
			ColorDecreses (fanDrop3.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop3.transform.GetChild (1).gameObject.GetComponent<Image> ());

			ColorDecreses (fanDrop4.GetComponent<Image> ());
			ColorDecreses (fanDrop4.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop4.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop4.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop4.transform.GetChild (3).gameObject.GetComponent<Image> ());


			ColorDecreses (fanDrop5.GetComponent<Image> ());
			ColorDecreses (fanDrop5.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop5.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop5.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (fanDrop5.transform.GetChild (3).gameObject.GetComponent<Image> ());

			ColorDecreses (fandustlayer1.GetComponent<Image> ());
			ColorDecreses (fandustlayer2.GetComponent<Image> ());
		}

		if (GameManager.instance.subScene == "TvRepairing") {
			ColorDecreses (tvDrop1.GetComponent<Image> ());
			ColorDecreses (tvDrop1.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop1.transform.GetChild (1).gameObject.GetComponent<Image> ());

			ColorDecreses (tvDrop2.GetComponent<Image> ());
			ColorDecreses (tvDrop2.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop2.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop2.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop2.transform.GetChild (3).gameObject.GetComponent<Image> ());

			ColorDecreses (tvDrop3.GetComponent<Image> ());
			ColorDecreses (tvDrop3.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop3.transform.GetChild (1).gameObject.GetComponent<Image> ());

			ColorDecreses (tvDrop4.GetComponent<Image> ());
			ColorDecreses (tvDrop4.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop4.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop4.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop4.transform.GetChild (3).gameObject.GetComponent<Image> ());


			ColorDecreses (tvDrop5.GetComponent<Image> ());
			ColorDecreses (tvDrop5.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop5.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop5.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (tvDrop5.transform.GetChild (3).gameObject.GetComponent<Image> ());
		}

		if (GameManager.instance.subScene == "TankRepairing") {
			ColorDecreses (drop1.GetComponent<Image> ());
			ColorDecreses (drop1.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (drop1.transform.GetChild (1).gameObject.GetComponent<Image> ());

			ColorDecreses (drop2.GetComponent<Image> ());
			ColorDecreses (drop2.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (drop2.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (drop2.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (drop2.transform.GetChild (3).gameObject.GetComponent<Image> ());

			ColorDecreses (drop3.GetComponent<Image> ());
			ColorDecreses (drop3.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (drop3.transform.GetChild (1).gameObject.GetComponent<Image> ());

			ColorDecreses (drop4.GetComponent<Image> ());
			ColorDecreses (drop4.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (drop4.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (drop4.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (drop4.transform.GetChild (3).gameObject.GetComponent<Image> ());


			ColorDecreses (drop5.GetComponent<Image> ());
			ColorDecreses (drop5.transform.GetChild (0).gameObject.GetComponent<Image> ());
			ColorDecreses (drop5.transform.GetChild (1).gameObject.GetComponent<Image> ());
			ColorDecreses (drop5.transform.GetChild (2).gameObject.GetComponent<Image> ());
			ColorDecreses (drop5.transform.GetChild (3).gameObject.GetComponent<Image> ());

			ColorDecreses (dustLayer1.GetComponent<Image> ());
	
		}

	}

	/// <summary>
	/// Called on every towel hit. Deactivation is idempotent, so the first hit clears all drops and
	/// dust and later hits only add to the bar.
	/// </summary>
	void dropsRemoving()
	{
		if (GameManager.instance.subScene == "FanRepairing") {
			fanDrop1.SetActive (false);
			fanDrop2.SetActive (false);
			fanDrop3.SetActive (false);
			fanDrop4.SetActive (false);
			fanDrop5.SetActive (false);
			fandustlayer1.SetActive (false);
			fandustlayer2.SetActive (false);
		}

		if (GameManager.instance.subScene == "TvRepairing") {
			tvDrop1.SetActive (false);
			tvDrop2.SetActive (false);
			tvDrop3.SetActive (false);
			tvDrop4.SetActive (false);
			tvDrop5.SetActive (false);
		}

		if (GameManager.instance.subScene == "TankRepairing") {
			drop1.SetActive (false);
			drop2.SetActive (false);
			drop3.SetActive (false);
			drop4.SetActive (false);
			drop5.SetActive (false);
			dustLayer1.SetActive (false);
			dustLayer2.SetActive (false);
		}
	}

	IEnumerator instantiateBubbles()
	{
		// Yields 0.2 s, produces bubbles, then starts a fresh copy of itself. The chain has no
		// exit, so pausing depends only on stopBubbles inside producingTankBubbles.
		yield return new WaitForSeconds (0.2f);
		producingTankBubbles ();
		StartCoroutine (instantiateBubbles ());
	}

	void startingFanScene()
	{

		// Same reset as the other scene starts except itemsCounter, which dustRemoverComesInn
		// clears instead.
		GameManager.instance.subScene = "FanRepairing";

		showerFlag = true;
		dusterFlag = true;
		towelFlag = true;
		yellowFlag = true;
		greenFlag = true;
		purpleFlag = true;

		drop1.GetComponent<Collider2D> ().enabled = true;
		drop2.GetComponent<Collider2D> ().enabled = true;
		drop3.GetComponent<Collider2D> ().enabled = true;
		drop4.GetComponent<Collider2D> ().enabled = true;
		drop5.GetComponent<Collider2D> ().enabled = true;

		dustRemoverComesInn ();
	}

	/// <summary>
	/// Fan-only first tool; it is enabled for dragging once its 1 s entry ends, and
	/// onCollisionWithDustRemover decides when it is done.
	/// </summary>
	void dustRemoverComesInn()
	{
		GameManager.instance.itemsCounter = 0;
		dustRemover.SetActive (true);
		MoveAction (dustRemover,dustRemoverEndPoint,1f,iTween.EaseType.linear);
		Invoke ("dustRemoverListenerOn", 1f);
	}

	void dustRemoverListenerOn()
	{
		dustRemover.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void movingDustRemover()
	{
		SoundManager.instance.playToolGoesSound ();
		// Settles the remover at its end point, eases it out 1 s later, and 1 s after that brings
		// in the shower to start the shared cleaning sequence.
		MoveAction (dustRemover, dustRemoverEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("movingDustRemoverOutSide", 1f);

	}

	void movingDustRemoverOutSide()
	{
		MoveAction (dustRemover, dustRemoverStartPoint, 0.5f, iTween.EaseType.easeInBack);
		Invoke ("showerComesInn", 1f);

	}

	void fanSwitchHandsAppear()
	{
		// End of the fan's cleaning: enables the switch button and its hint so onClickSwitchButton
		// can open the wire popup.
		switchHand.SetActive (true);
		switchButton.GetComponent<Button> ().enabled = true;
	}

	void boardSwitchAppear()
	{
		// Reached 0.5 s after the third wire joins. In the fan scene it shows the repaired board
		// and brings in the white switch; in the TV scene it moves on to the wire swap and
		// flicker.
		if (GameManager.instance.subScene == "FanRepairing") {
			switchBoard.GetComponent<Image> ().sprite = switchBoardRepair;
			switchBoard.SetActive (true);
			Invoke ("whiteSwitchComesInn", 0.5f);
		}

		if (GameManager.instance.subScene == "TvRepairing") {
			Invoke ("tvWiresReplacing", 0.5f);
		}
	}

	void whiteSwitchComesInn()
	{
		whiteSwitch.SetActive (true);
		MoveAction (whiteSwitch,dustRemoverEndPoint,1f,iTween.EaseType.linear);
		Invoke ("makingSwitchListenerOn", 1f);
	}

	void makingSwitchListenerOn()
	{
		// Enables the colliders on both the switch and its place, so onCollisionSwitchWithBoard
		// can fire when they meet.
		whiteSwitch.GetComponent<ApplicatorListener> ().enabled = true;
		whiteSwitchPlace.GetComponent<Collider2D> ().enabled = true;
		whiteSwitch.GetComponent<Collider2D> ().enabled = true;
	}

	void activateWeldoneSccreenForFanScene()
	{		
		// Same well-done pattern as the TV and guitar versions: end sound, screen, then goodJob at
		// 0.5 s.
		SoundManager.instance.playLevelEndSound ();
		welldoneScreen.SetActive (true);
		Invoke ("goodjobMovesInn", 0.5f);
	}


	void startingTvScene()
	{

		// TV flow order: wire drag and popup first, then the flicker, and only then the shared
		// shower, duster and towel sequence, followed by the remote.
		GameManager.instance.subScene = "TvRepairing";
		GameManager.instance.itemsCounter = 0;

		showerFlag = true;
		dusterFlag = true;
		towelFlag = true;
		yellowFlag = true;
		greenFlag = true;
		purpleFlag = true;

		drop1.GetComponent<Collider2D> ().enabled = true;
		drop2.GetComponent<Collider2D> ().enabled = true;
		drop3.GetComponent<Collider2D> ().enabled = true;
		drop4.GetComponent<Collider2D> ().enabled = true;
		drop5.GetComponent<Collider2D> ().enabled = true;

		wiresComesInn ();
	}

	void wiresComesInn()
	{
		tvWires.SetActive (true);
		MoveAction (tvWires,tvWiresEndPoint,1f,iTween.EaseType.linear);
		Invoke ("makingWiresListenerOn", 1f);
	}

	void makingWiresListenerOn()
	{
		// Shows the looping hint and enables the wire drag; onCollisionTvWires handles the drop.
		tvWireHand.SetActive (true);
		MoveActionLoop (tvWireHand, tvWireHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
		tvWires.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void tvWiresReplacing()
	{		
		SoundManager.instance.playiItemPlacingSound ();
		// Copies the sprite now on tvWires onto brokenWires, plays the placing sound and a
		// selection particle on it, then starts the flicker 0.5 s later.
		brokenWires.sprite = tvWires.GetComponent<Image> ().sprite;
		ParticleManger.instance.showSelectionParticle (brokenWires.gameObject);

		Invoke ("appearBlackScreen", 0.5f);
	}

	void appearBlackScreen()
	{
		// Flicker loop: screen1 shows with screen2 hidden, blackScreen2Active shows screen2 0.5 s
		// later and calls back here 0.5 s after that. The screen therefore alternates every 0.5 s
		// until onClickRemoteButton clears tvOffFlag. The shower is scheduled 2 s into the first
		// pass only.
		if (tvOffFlag) {
			blackScreen1.SetActive (true);
			blackScreen2.SetActive (false);
	
			if (showerComeFlag) {
				Invoke ("showerComesInn", 2f);
				showerComeFlag = false;
			}
			Invoke ("blackScreen2Active", 0.5f);
		}
	}

	void blackScreen2Active()
	{
		blackScreen2.SetActive (true);
		Invoke ("appearBlackScreen", 0.5f);
	}

	void tvRemotesComes()
	{
		tvRemote.SetActive (true);

		// Reached after the towel leaves in the TV sub-scene; the button hint and click are
		// enabled once the 1 s slide ends.
		MoveAction (tvRemote, tvRemoteEndPoint, 1f, iTween.EaseType.linear);

		Invoke ("buttonArrowAppear", 1f);
	}

	void buttonArrowAppear()
	{
		tvRemote.transform.GetChild (0).gameObject.SetActive (true);
		tvRemoteButton.GetComponent<Button> ().enabled = true;

	}

	void woofieAnimation()
	{

		// Half-scales the text while the remote leaves, then grows it to full size 0.5 s later.
		ScaleAction(woofieText, 0.5f, 0.5f, iTween.EaseType.easeInBounce);
		MoveAction (tvRemote, tvRemoteStartPoint, 0.5f, iTween.EaseType.easeInBack);
		Invoke ("textFullScale", 0.5f);
	}

	void textFullScale()
	{
		// Plays the firework, grows the text and rocks it, then opens the well-done screen 4 s
		// later.
		firework.SetActive (true);
		firework.GetComponent<ParticleSystem> ().Play ();
		ScaleAction(woofieText, 1f, 0.5f, iTween.EaseType.easeInBounce);
		RotateActionLoop (woofieText, -5,0.5f, iTween.EaseType.linear, iTween.LoopType.pingPong);
		Invoke ("activateWeldoneSccreenForTvScene", 4f);



	}

	void activateWeldoneSccreenForTvScene()
	{		
		SoundManager.instance.playLevelEndSound ();
		welldoneScreen.SetActive (true);
		Invoke ("goodjobMovesInn", 0.5f);
	}



	void startingGuitarScene()
	{
		// Unlike the other scene starts, no tool comes in; the guitar flow waits for
		// onCollisionWiresWithGuitar. Only the three wire guards are reset because only they are
		// used here.
		GameManager.instance.subScene = "GuitarScene";
		GameManager.instance.itemsCounter = 0;

		purpleFlag = true;
		greenFlag = true;
		yellowFlag = true;
	}

	void openingGuitarPopUp()
	{

		// Pops guitarMakingPopUp to full size over 0.5 s.
		ScaleAction (guitarMakingPopUp, 1f, 0.5f, iTween.EaseType.easeInBack);
	}

	void guitarWireHandMovement()
	{
		guitarWireHand.SetActive (true);
		// Unlike the other hint hands, this one moves back and forth with pingPong; any of the
		// three colour handlers hides it.
		MoveActionLoop (guitarWireHand, guitarWireHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.pingPong);
	}

	void openGuitarWelcomeScreen()
	{
		// Adds a 1 s pause after the third guitar wire before the well-done screen.
		Invoke ("activateWeldoneScreenForGuitarScene", 1f);
	}

	void activateWeldoneScreenForGuitarScene()
	{		
		SoundManager.instance.playLevelEndSound ();
		welldoneScreen.SetActive (true);
		Invoke ("goodjobMovesInn", 0.5f);
	}

	void checkingActiveParticles()
	{
		// Each marker is tested on its own, so every scene repaired so far gets its particles
		// back, not only the latest one.
		if (guitarRepair == 1) {
			guitarPointingParticles.SetActive (true);

		}
		if (fanRepair == 1) {
			fanPointingParticles.SetActive (true);

		}
		if (aquariumRepair == 1) {
			aquariumPointingParticles.SetActive (true);

		}

		if (tvRepair == 1) {
			tvPointingParticles.SetActive (true);

		}
	}

	void deactivateParticles()
	{
		tvPointingParticles.SetActive (false);
		aquariumPointingParticles.SetActive (false);
		fanPointingParticles.SetActive (false);
		guitarPointingParticles.SetActive (false);
	}

	void checkingAndReOpenScene()
	{
		// Hides all four sub-scene containers right after the loading screen is created. It
		// finishes 6.5 s later, the same delay each play*Scene waits before starting its
		// sub-scene.
		aquariumScene.SetActive (false);
		fanScene.SetActive (false);
		tvScene.SetActive (false);
		guitarScene.SetActive (false);

		Invoke ("afterCheckingDone", 6.5f);

	}


	void makingPause()
	{
		// Pauses only the fish's iTween and new bubble spawns; the fish's Invoke chain and the
		// bubble coroutine keep running.
		iTween.Pause (bigFish);
		stopBubbles = false;
	}

	void makingResume()
	{
		stopBubbles = true;
		iTween.Resume (bigFish);
	}

	/// <summary>
	/// Runs once per finished sub-scene. subScene still names that scene because it changes only
	/// when a scene starts. The method marks the scene repaired and swaps in its repaired art. For
	/// example, after the fourth completion sceneCompletionCounter is 4 and the high-five appears 1
	/// s later.
	/// </summary>
	void afterCheckingDone()
	{
		makingbuttonActive ();
		// Clears any zoom left on the background from the scene-entry tween.
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0f, 0f, 0f);
		if (GameManager.instance.subScene == "FanRepairing") {
				
			sceneCompletionCounter++;

			SoundManager.instance.playSelectionSound ();
			ParticleManger.instance.produceStartParticles (fanButton);
			damagedFan.SetActive (false);
			repairedFan.SetActive (true);
			fanPointingParticles.SetActive (true);

			fanRepair = 1;
			// Only the fan completion shows an ad.
			ShowAd ();

		}

		if (GameManager.instance.subScene == "TvRepairing") {
			tvMainBlackScreen.SetActive (false);
	
			sceneCompletionCounter++;

			SoundManager.instance.playSelectionSound ();
			ParticleManger.instance.produceStartParticles (tvButton);
			tvPointingParticles.SetActive (true);
			mainWoofieText.SetActive (true);
			RotateActionLoop (mainWoofieText, -5,1f, iTween.EaseType.linear, iTween.LoopType.pingPong);

			tvRepair = 1;

		}

		if (GameManager.instance.subScene == "GuitarScene") {
			sceneCompletionCounter++;

			SoundManager.instance.playSelectionSound ();
			ParticleManger.instance.produceStartParticles (guitarButton);
			guitarPointingParticles.SetActive (true);
			damagedGuitar.sprite = repairedGuitar;
			guitarRepair = 1;
		}

		if (GameManager.instance.subScene == "TankRepairing") {
			sceneCompletionCounter++;


			SoundManager.instance.playSelectionSound ();
			ParticleManger.instance.produceStartParticles (aquariumButton);
			aquariumPointingParticles.SetActive (true);
			mainAquarium.SetActive (false);
			// SetParent without the false flag keeps the world position, but scale and position
			// are then set explicitly, so the repaired tank lands at repairedAquariumPosition at
			// 0.4 scale.
			aquariumRepaired.transform.SetParent (aquariumParent.transform);
			aquariumRepaired.transform.localScale = new Vector3 (0.4f, 0.4f, 0.4f);
			aquariumRepaired.SetActive (true);
			aquariumRepaired.GetComponent<RectTransform> ().position = new Vector3 (repairedAquariumPosition.GetComponent<RectTransform>().position.x, repairedAquariumPosition.GetComponent<RectTransform>().position.y, repairedAquariumPosition.GetComponent<RectTransform>().position.z);
			// Moves both bubble end points to fixed local positions that go with the repaired
			// tank's new placement.
			tankBubbleEndPoint.GetComponent<RectTransform> ().localPosition = new Vector3(1f, 153.7f, 0f);
			tankBubbleEndPoint2.GetComponent<RectTransform> ().localPosition = new Vector3(247f, 153.7f, 0f);
			aquariumRepair = 1;
		}

		// Runs after the branch so every earlier repair's particles come back, not only this
		// one's.
		checkingActiveParticles ();

		if (sceneCompletionCounter >= 4) {
			Invoke ("appearHighFive", 1f);
		}
	}

	void appearHighFive()
	{
		rightArm.SetActive (false);
		highFive.SetActive (true);
	}

	void appearCongratulationScreen()
	{
		// Starts the clapping, which onClickCongratulationButton stops by passing false.
		SoundManager.instance.playClappingVoice (true);
		congratulationScreen.SetActive (true);
	}


	public void onClickDamagedAquarium()
	{
		// Hides the clicked button for good, locks the others, then zooms the background toward
		// the aquarium (move plus 1.6 scale over 1 s). The scene opens at 1.1 s, once that tween
		// has ended.
		SoundManager.instance.playLevelStartSound ();
		aquariumButton.SetActive (false);
		makingbuttondFalse ();
		MoveAction (mainBackGround, aquariumZoomPoint, 1f, iTween.EaseType.linear);
		ScaleAction (mainBackGround, 1.6f, 1f, iTween.EaseType.linear);
		Invoke ("playAquariumScene", 1.1f);
	}

	public void playAquariumScene()
	{
		// Resets the zoom, hides the hints, shows the loading screen and the sub-scene container,
		// and starts the sub-scene 6.5 s later.
		mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0f, 0f, 0f);
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		aquariumButton.GetComponent<Button> ().enabled = false;
		deactivateParticles ();
		openingLoadingScene ();
		aquariumScene.SetActive (true);
		Invoke ("startingAquariumScene", 6.5f);
	}

	public void onCollisionPictureWithWall()
	{
		// Intro trigger: the picture hits the wall, the hint hand goes away, and the character
		// walks in, with its sound 1 s later.
		SoundManager.instance.playCollisionSound ();
		pictureHand.SetActive (false);

		this.CharacterMovement ();
		Invoke ("characterMovementSound", 1f);

	}

	public void beginDragShower()
	{
		// Only the first shower drag in a sub-scene brings the bar in; later drags after a release
		// do not reset it.
		if (showerFlag) {
			progressBarInn ();
			showerFlag = false;
		}
	}

	/// <summary>
	/// Each shower hit on a drop, named by GameManager.instance.currentItemName, shows that drop
	/// and fades its parts in by 0.5 alpha after 0.5 s, then adds 0.2 to the bar. The bar reaches 1
	/// after about five hits, and repeat hits on the same drop count too. Then the shower is
	/// disabled and, 0.5 s later, it and the bar leave.
	/// </summary>
	public void onCollisionShowerWithDrops()
	{
		if (GameManager.instance.subScene == "FanRepairing" ) {
			
			SoundManager.instance.playShowerSound ();
			// drop1's root image is enabled without a fade-in; only its two children fade. The
			// other drops fade their root as well.
			if (GameManager.instance.currentItemName == "drop1") {
				fanDrop1.gameObject.GetComponent<Image> ().enabled = true;
				fanDrop1.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop1.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				fanDrop1.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop1.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop2") {
				fanDrop2.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (fanDrop2.GetComponent<Image> ()));
				fanDrop2.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop2.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				fanDrop2.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop2.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				fanDrop2.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop2.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				fanDrop2.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop2.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop3") {
				fanDrop3.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (fanDrop3.GetComponent<Image> ()));
				fanDrop3.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop3.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				fanDrop3.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop3.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop4") {
				fanDrop4.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (fanDrop4.GetComponent<Image> ()));
				fanDrop4.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop4.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				fanDrop4.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop4.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				fanDrop4.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop4.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				fanDrop4.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop4.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop5") {
				fanDrop5.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (fanDrop5.GetComponent<Image> ()));
				fanDrop5.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop5.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				fanDrop5.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop5.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				fanDrop5.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop5.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				fanDrop5.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (fanDrop5.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}
			powerBar.fillAmount = powerBar.fillAmount + 0.2f;

			if (powerBar.fillAmount >= 1f) {
				shower.GetComponent<ApplicatorListener> ().enabled = false;
				shower.transform.GetChild (0).gameObject.SetActive (false);
				// The fan wing appears once the fan's shower step is complete.
				if (!fanWing.activeSelf && GameManager.instance.subScene == "FanRepairing") {
					fanWing.SetActive (true);
				}
			
				Invoke ("progressBarOut", 0.5f);
				Invoke ("showerMovingOut", 0.5f);

			}



		}


		if (GameManager.instance.subScene == "TvRepairing") {

			SoundManager.instance.playShowerSound ();
			if (GameManager.instance.currentItemName == "drop1") {
				tvDrop1.gameObject.GetComponent<Image> ().enabled = true;
				tvDrop1.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop1.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				tvDrop1.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop1.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop2") {
				tvDrop2.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (tvDrop2.GetComponent<Image> ()));
				tvDrop2.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop2.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				tvDrop2.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop2.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				tvDrop2.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop2.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				tvDrop2.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop2.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop3") {
				tvDrop3.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (tvDrop3.GetComponent<Image> ()));
				tvDrop3.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop3.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				tvDrop3.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop3.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop4") {
				tvDrop4.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (tvDrop4.GetComponent<Image> ()));
				tvDrop4.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop4.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				tvDrop4.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop4.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				tvDrop4.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop4.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				tvDrop4.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop4.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop5") {
				tvDrop5.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (tvDrop5.GetComponent<Image> ()));
				tvDrop5.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop5.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				tvDrop5.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop5.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				tvDrop5.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop5.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				tvDrop5.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (tvDrop5.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}
			powerBar.fillAmount = powerBar.fillAmount + 0.2f;

			if (powerBar.fillAmount >= 1f) {
				shower.GetComponent<ApplicatorListener> ().enabled = false;
				shower.transform.GetChild (0).gameObject.SetActive (false);
				// The TV screen object appears once the TV's shower step is complete.
				if (!tvScreen.activeSelf && GameManager.instance.subScene == "TvRepairing") {
					tvScreen.SetActive (true);
				}

				Invoke ("progressBarOut", 0.5f);
				Invoke ("showerMovingOut", 0.5f);

			}




		}


		if (GameManager.instance.subScene == "TankRepairing" ) {
			SoundManager.instance.playShowerSound ();
			if (GameManager.instance.currentItemName == "drop1") {
				drop1.gameObject.GetComponent<Image> ().enabled = true;
				drop1.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop1.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				drop1.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop1.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop2") {
				drop2.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (drop2.GetComponent<Image> ()));
				drop2.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop2.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				drop2.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop2.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				drop2.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop2.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				drop2.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop2.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop3") {
				drop3.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (drop3.GetComponent<Image> ()));
				drop3.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop3.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				drop3.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop3.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop4") {
				drop4.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (drop4.GetComponent<Image> ()));
				drop4.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop4.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				drop4.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop4.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				drop4.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop4.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				drop4.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop4.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}

			if (GameManager.instance.currentItemName == "drop5") {
				drop5.gameObject.GetComponent<Image> ().enabled = true;
				StartCoroutine (dropColorIncreses (drop5.GetComponent<Image> ()));
				drop5.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop5.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
				drop5.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop5.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
				drop5.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop5.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
				drop5.gameObject.transform.GetChild (3).gameObject.SetActive (true);
				StartCoroutine (dropColorIncreses (drop5.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
			}
			powerBar.fillAmount = powerBar.fillAmount + 0.2f;

			if (powerBar.fillAmount >= 1f) {
				shower.GetComponent<ApplicatorListener> ().enabled = false;
				shower.transform.GetChild (0).gameObject.SetActive (false);
				if (!fanWing.activeSelf && GameManager.instance.subScene == "FanRepairing") {
					fanWing.SetActive (true);
				}

				Invoke ("progressBarOut", 0.5f);
				Invoke ("showerMovingOut", 0.5f);

			}
		}

	}

	public void dusterBeginDrag()
	{
		// Only the first duster drag in a sub-scene brings the bar in, now empty again through
		// progressBarInn.
		if (dusterFlag) {
			progressBarInn ();
			dusterFlag = false;
		}
	}

	/// <summary>
	/// Each duster hit fades the drops one step, spawns a bubble and adds 0.025 to the bar. For
	/// example, 40 hits take the bar from 0 to 1; the duster is then disabled, the bar leaves, and
	/// the duster returns 0.5 s later.
	/// </summary>
	public void onCollisionDusterWithWindow()
	{
	
		dissapearDropsDust ();
		SoundManager.instance.playDusterBubblesSound ();
		// The bubble is created at the duster's local coordinates as a world position, then
		// parented with worldPositionStays false, so it ends at those same local coordinates under
		// the current scene's background.
		GameObject b = Instantiate (bubble, duster.transform.localPosition, Quaternion.identity);
		b.transform.localScale = new Vector3 (1f, 1f, 1f);
		if (GameManager.instance.subScene == "FanRepairing") {
			b.transform.SetParent (fanbg.transform, false);
		}
		if (GameManager.instance.subScene == "TvRepairing") {
			b.transform.SetParent (tvBg.transform, false);
		}
		if (GameManager.instance.subScene == "TankRepairing") {
			b.transform.SetParent (aquariumBg.transform, false);
		}
		powerBar.fillAmount = powerBar.fillAmount + 0.025f;
		if (powerBar.fillAmount >= 1f) {
			duster.GetComponent<ApplicatorListener> ().enabled = false;
			progressBarOut ();
			Invoke ("dusterStartsPosition", 0.5f);
		}

	}

	public void towelBeginDrag()
	{
		// Only the first towel drag in a sub-scene brings the bar in.
		if (towelFlag) {
			progressBarInn ();
			towelFlag = false;
		}
	}

	public void onCollisionTowelWithBubbles()
	{
		// Each towel hit clears the drops (only the first hit changes anything) and adds 0.025, so
		// about 40 hits fill the bar and send the towel back.
		dropsRemoving();
		SoundManager.instance.playTowelRubbingSound ();
		powerBar.fillAmount = powerBar.fillAmount + 0.025f;
		if (powerBar.fillAmount >= 1f) {
			towel.GetComponent<ApplicatorListener> ().enabled = false;
			progressBarOut ();
			Invoke ("towelStartsPosition",0.5f);
		}
	}

	/// <summary>
	/// Two drop targets share this callback and are told apart by currentItemName. "bottleplace"
	/// parks the bottle at 0.7 scale and prompts the tap after 1.5 s; "aquariumupper" shrinks it to
	/// 0.45, moves it over the tank and starts pouring. Any other name does nothing.
	/// </summary>
	public void onCollisionBottleWithPlace()
	{
		if (GameManager.instance.currentItemName == "bottleplace") {
			SoundManager.instance.playCollisionSound ();
			waterBottleHand.SetActive (false);
			waterBottle.GetComponent<ApplicatorListener> ().enabled = false;
			MoveAction (waterBottle, waterBottlePlacePoint, 0.5f, iTween.EaseType.linear);
			waterBottle.GetComponent<RectTransform> ().localScale = new Vector3 (0.7f, 0.7f, 0.7f);
			Invoke ("tapHandAppear", 1.5f);
		}

		if (GameManager.instance.currentItemName == "aquariumupper") {
			SoundManager.instance.playCollisionSound ();
			aquariumHand.SetActive (false);
			waterBottle.GetComponent<ApplicatorListener> ().enabled = false;
			waterBottle.GetComponent<RectTransform> ().localScale = new Vector3 (0.45f, 0.45f, 0.45f);
			MoveAction (waterBottle, aquariumUpperPosition, 0.5f, iTween.EaseType.linear);
			Invoke ("bottleRotation", 0.5f);
		}



	}

	public void tapPointerDown()
	{
		// Opens the tap's water child at once, and the bottle starts filling 3 s later.
		if (tapFlag) {
			SoundManager.instance.PlayButtonClickSound ();
			tapHand.SetActive (false);
			tap.transform.GetChild (0).gameObject.SetActive(true);
			Invoke ("fillingWater", 3f);
			tapFlag = false;
		}
	}

	/// <summary>
	/// tag indexes both aquariumItemsDataList and the children of ScrollContentItems, so list order
	/// must match grid order. An entry that is not a BaseItem becomes null through the as cast, and
	/// the next line then throws.
	/// </summary>
	public void OnAquariumItemGirdClick(int tag) {
		SoundManager.instance.PlayButtonClickSound (); 
		GameManager.instance.selectedAquariumItem=GameManager.instance.aquariumItemsDataList[tag] as BaseItem;
		CurrentItem.sprite = Resources.Load<Sprite> (GameManager.instance.selectedAquariumItem.getInGameImageName());
		StartCoroutine(MoveCurrentItem(itemImage,0,tag));

	}

	/// <summary>
	/// Flies CurrentItem from the clicked grid cell to ItemsEndPoints while scaling it to 0.7.
	/// After 0.8 s it shows the chosen sprite on ReplaceImage, hides the flyer by zero scale and
	/// shows the OK button. Clicks during the wait still change the selection and CurrentItem's
	/// sprite but start no flight, and ReplaceImage loads whatever is selected when the wait ends.
	/// </summary>
	IEnumerator MoveCurrentItem(Image ReplaceImage,int ClickItem,int ItemTag)
	{
		if (buttonFlag) {
			buttonFlag = false;
			CurrentItem.transform.position = ScrollContentItems.transform.GetChild (ItemTag).transform.position;
			CurrentItem.gameObject.SetActive (true);
			CurrentItem.GetComponent<Image> ().SetNativeSize ();
			MoveAction (CurrentItem.gameObject, ItemsEndPoints, 0.7f, iTween.EaseType.linear);
			ScaleAction (CurrentItem.gameObject, 0.7f, 1f, iTween.EaseType.easeInOutQuad);
			yield return new WaitForSeconds (0.8f);
			ReplaceImage.sprite = Resources.Load<Sprite> (GameManager.instance.selectedAquariumItem.getInGameImageName());
			ReplaceImage.gameObject.SetActive (true);
			CurrentItem.transform.localScale = Vector3.zero;
			oKButton.SetActive (true);
			buttonFlag = true;

		}
	}

	public void clickOkButton()
	{
		// Finishes the aquarium: retracts the grid and opens the well-done screen, as the other
		// scenes do on their last step.
		SoundManager.instance.PlayButtonClickSound ();
		MoveAction(grid, gridStartPoint,0.5f,iTween.EaseType.easeInBack);
		welldoneScreen.SetActive (true);
		SoundManager.instance.playLevelEndSound ();
		Invoke ("goodjobMovesInn", 0.5f);
	}

	public void onclickWeldoneOkButton()
	{
		// Common exit of every sub-scene's well-done screen: a loading screen covers the swap
		// while checkingAndReOpenScene hides the sub-scenes and schedules afterCheckingDone.
		SoundManager.instance.PlayButtonClickSound ();
		welldoneScreen.SetActive (false);
		openingLoadingScene ();
		checkingAndReOpenScene ();
	}

	public void onClickDamgedFan()
	{
		// The fan entry only scales the background (1.7 over 1 s) and does not move it, unlike the
		// aquarium and TV entries.
		makingbuttondFalse ();
		SoundManager.instance.playLevelStartSound ();
		fanButton.SetActive (false);

		ScaleAction (mainBackGround, 1.7f, 1f, iTween.EaseType.linear);

		Invoke ("playFanScene", 1.1f);
	}

	public void playFanScene()
	{
		// Resets the zoom, hides the hints, shows the loading screen and the fan container, and
		// starts the sub-scene 6.5 s later.
		mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0f, 0f, 0f);
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		fanButton.GetComponent<Button> ().enabled = false;
		deactivateParticles ();
		openingLoadingScene ();
		fanScene.SetActive (true);
		Invoke ("startingFanScene", 6.5f);

	}

	public void onBeginDragDustRemover()
	{
		// Target arrows show only while the remover is being dragged; the two dust arrows are
		// reset to scale 1 each time they reappear.
		if (!dust1arrow.activeSelf) {
			dust1arrow.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
			dust1arrow.SetActive (true);
		}
		if (!dust2arrow.activeSelf) {
			dust2arrow.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
			dust2arrow.SetActive (true);
		}
		if (!woodArrow.activeSelf) {
			woodArrow.SetActive (true);
		}
		if (!plantArrow.activeSelf) {
			plantArrow.SetActive (true);
		}

	}

	public void onEndDragDustRemover()
	{
		// Hides whichever arrows are showing when the drag ends, so they appear only during a
		// drag.
		if (dust1arrow.activeSelf) {
			dust1arrow.SetActive (false);
		}
		if (dust2arrow.activeSelf) {
			dust2arrow.SetActive (false);
		}
		if (woodArrow.activeSelf) {
			woodArrow.SetActive (false);
		}
		if (plantArrow.activeSelf) {
			plantArrow.SetActive (false);
		}
	}

	/// <summary>
	/// Only reads itemsCounter. At 4 or more it clears the counter for the later wire step,
	/// switches off the remover's child, drag and collider, stops the dryer sound and sends it back
	/// 0.5 s later.
	/// </summary>
	public void onCollisionWithDustRemover()
	{
		if (GameManager.instance.itemsCounter >=4) {
			GameManager.instance.itemsCounter = 0;
			dustRemover.transform.GetChild (0).gameObject.SetActive (false);
			dustRemover.GetComponent<ApplicatorListener> ().enabled = false;
			dustRemover.GetComponent<Collider2D> ().enabled = false;
			SoundManager.instance.playDryerVoice (false);
			Invoke ("movingDustRemover", 0.5f);
		}
	}

	public void onClickSwitchButton()
	{
		SoundManager.instance.PlayButtonClickSound ();
		// Disables the switch button and hides the board before the wire popup opens;
		// boardSwitchAppear later shows the board again with its repaired sprite.
		switchButton.GetComponent<Button> ().enabled = false;
		switchHand.SetActive (false);
		switchBoard.SetActive (false);
		wireJoiningPopup.SetActive (true);
		SoundManager.instance.playPopUPSound ();
		
	}

	/// <summary>
	/// Each colour handler acts at most once per sub-scene because of its guard. The current
	/// subScene's branch sets the connected sprite and bumps itemsCounter, and whichever colour
	/// arrives third closes the popup and moves on, so colours may come in any order. Example:
	/// yellow, purple, green gives counts 1, 2, 3, and green triggers the next step.
	/// </summary>
	public void onCollisionGreenWithGreen()
	{		
		if (GameManager.instance.subScene == "TvRepairing" && greenFlag) {
			SoundManager.instance.playCurrentVoice(false);
			tvGreenWire.GetComponent<Image> ().sprite = tvWiresSprite [0];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				ScaleAction (tvwiresJoiningPopup, 0f, 0.5f, iTween.EaseType.easeInBack);
				Invoke ("boardSwitchAppear", 0.5f);
			}
			greenFlag = false;
		}

		if (GameManager.instance.subScene == "FanRepairing" && greenFlag) {
			SoundManager.instance.playCurrentVoice(false);
			greenWire.GetComponent<Image> ().sprite = Wires [0];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				ScaleAction (wireJoiningPopup, 0f, 0.5f, iTween.EaseType.easeInBack);
				Invoke ("boardSwitchAppear", 0.5f);
			}
			greenFlag = false;
		}

		// In the guitar branch every colour also hides the hint hand, and the third colour goes to
		// the well-done screen instead of a board.
		if (GameManager.instance.subScene == "GuitarScene" && greenFlag) {
			SoundManager.instance.playCurrentVoice(false);
			guitarWireHand.SetActive (false);
			guitarwire1.GetComponent<Image>().sprite = guitarWires [0];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				openGuitarWelcomeScreen ();
			}
			greenFlag = false;
		}
	}

	public void onCollisionYellowWithYellow()
	{		


		// Same pattern as the green handler, with sprite index 1.
		if (GameManager.instance.subScene == "TvRepairing" && yellowFlag) {
			SoundManager.instance.playCurrentVoice(false);
			tvYellowWire.GetComponent<Image> ().sprite = tvWiresSprite [1];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				ScaleAction (tvwiresJoiningPopup, 0f, 0.5f, iTween.EaseType.easeInBack);
				Invoke ("boardSwitchAppear", 0.5f);
			}
			yellowFlag = false;
		}

		if (GameManager.instance.subScene == "FanRepairing" && yellowFlag) {
			SoundManager.instance.playCurrentVoice(false);
			yellowWire.GetComponent<Image> ().sprite = Wires [1];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				ScaleAction (wireJoiningPopup, 0f, 0.5f, iTween.EaseType.easeInBack);
				Invoke ("boardSwitchAppear", 0.5f);
			}
			yellowFlag = false;
		}

		if (GameManager.instance.subScene == "GuitarScene" && yellowFlag) {
			SoundManager.instance.playCurrentVoice(false);
			guitarWireHand.SetActive (false);
			guitarwire2.GetComponent<Image>().sprite = guitarWires [1];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				openGuitarWelcomeScreen ();
			}
			yellowFlag = false;
		}
	}

	public void onCollisionPurpleWithPurple()
	{		
		// Same pattern as the green handler, with sprite index 2.
		if (GameManager.instance.subScene == "TvRepairing" && purpleFlag) {
			SoundManager.instance.playCurrentVoice(false);
			tvPurpleWire.GetComponent<Image> ().sprite = tvWiresSprite [2];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				ScaleAction (tvwiresJoiningPopup, 0f, 0.5f, iTween.EaseType.easeInBack);
				Invoke ("boardSwitchAppear", 0.5f);
			}
			purpleFlag = false;
		}

		if (GameManager.instance.subScene == "FanRepairing" && purpleFlag) {
			SoundManager.instance.playCurrentVoice(false);
			purpleWire.GetComponent<Image> ().sprite = Wires [2];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				ScaleAction (wireJoiningPopup, 0f, 0.5f, iTween.EaseType.easeInBack);
				Invoke ("boardSwitchAppear", 0.5f);
			}
			purpleFlag = false;
		}

		if (GameManager.instance.subScene == "GuitarScene" && purpleFlag) {
			SoundManager.instance.playCurrentVoice(false);
			guitarWireHand.SetActive (false);
			guitarwire3.GetComponent<Image>().sprite = guitarWires [2];
			GameManager.instance.itemsCounter++;
			if (GameManager.instance.itemsCounter >=3) {
				GameManager.instance.itemsCounter = 0;
				openGuitarWelcomeScreen ();
			}
			purpleFlag = false;
		}
	}

	public void onCollisionSwitchWithBoard()
	{
		// The fan's last step: the well-done screen opens 1 s after the switch reaches the board.
		SoundManager.instance.playCollisionSound ();
		Invoke ("activateWeldoneSccreenForFanScene", 1f);
	}



	public void onClickDamagedTv()
	{
		// Same entry as the aquarium: the button is hidden, the others locked, and the background
		// moves and scales to 1.6 toward the TV before playTvScene at 1.1 s.
		SoundManager.instance.playLevelStartSound ();
		tvButton.SetActive (false);
		makingbuttondFalse ();
		MoveAction (mainBackGround, tvZoomEndPoint, 1f, iTween.EaseType.linear);
		ScaleAction (mainBackGround, 1.6f, 1f, iTween.EaseType.linear);
		Invoke ("playTvScene", 1.1f);
	}

	public void playTvScene()
	{
		// Resets localPosition, whereas the other play methods reset the world position.
		mainBackGround.GetComponent<RectTransform> ().localPosition = new Vector3 (0f, 0f, 0f);
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		tvButton.GetComponent<Button> ().enabled = false;
		deactivateParticles ();
		openingLoadingScene ();
		tvScene.SetActive (true);
		Invoke ("startingTvScene", 6.5f);
	}

	public void onCollisionTvWires()
	{
		// Dropping the wires hides the hint and opens the TV wire popup, which the three colour
		// handlers then close.
		SoundManager.instance.playCollisionSound ();
		blackScreen.SetActive (false);
		tvWireHand.SetActive (false);
		SoundManager.instance.playPopUPSound ();
		tvwiresJoiningPopup.SetActive (true);
	}

	public void onClickRemoteButton()
	{
		SoundManager.instance.PlayButtonClickSound ();
		// Disables the remote button, hides its arrow, clears tvOffFlag so the flicker loop stops
		// on its next pass, and hides screen1 at once.
		tvRemoteButton.GetComponent<Button> ().enabled = false;
		tvRemote.transform.GetChild (0).gameObject.SetActive (false);
		tvOffFlag = false;
		blackScreen1.SetActive (false);
		Invoke ("woofieAnimation", 0.5f); 
	}




		public void onClickBrokenGuitar()
		{
			// The guitar entry only scales the background (1.5 over 1 s) and does not move it.
			makingbuttondFalse ();

			SoundManager.instance.playLevelStartSound ();
			guitarButton.SetActive (false);
			ScaleAction (mainBackGround, 1.5f, 1f, iTween.EaseType.linear);
			Invoke ("playGuitarScene", 1.1f);
		}

		public void playGuitarScene()
		{
			// Resets the zoom, hides the hints, shows the loading screen and the guitar container,
			// and starts the sub-scene 6.5 s later.
			mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0f, 0f, 0f);
			mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
			guitarButton.GetComponent<Button> ().enabled = false;
			deactivateParticles ();
			openingLoadingScene ();
			guitarScene.SetActive (true);
			Invoke ("startingGuitarScene", 6.5f);
			
		}



	/// <summary>
	/// Every call counts, repeats included. The fifth swaps in the final guitar, starts the
	/// colour-wire hint and clears the counter for the three colour wires.
	/// </summary>
	public void onCollisionWiresWithGuitar()
	{
		SoundManager.instance.playCollisionSound ();
		GameManager.instance.itemsCounter++;
		if (GameManager.instance.itemsCounter >=5) {
			GameManager.instance.itemsCounter = 0;
			joiningGuitar.SetActive (false);
			finalGuitar.SetActive (true);
			guitarWireHandMovement ();
		}
	}

	public void onClickHighFive()
	{
		// Restores the arm, hides every pointing particle and shows the congratulation screen 0.5
		// s later.
		SoundManager.instance.playHighFiveSound ();
		highFive.SetActive (false);
		rightArm.SetActive (true);
		deactivateParticles ();
		Invoke ("appearCongratulationScreen", 0.5f);
	}

	/// <summary>
	/// Raises the saved levelselection to at least 2 and never lowers it; a missing key reads as 0,
	/// so it is set to 2. It then replaces the scene with the selection screen.
	/// </summary>
	public void onClickCongratulationButton()
	{
		SoundManager.instance.playClappingVoice (false);
		SoundManager.instance.PlayButtonClickSound ();
		if (PlayerPrefs.GetInt ("levelselection") < 2) {
			PlayerPrefs.SetInt ("levelselection", 2);
		}
		NavigationManager.instance.ReplaceScene (GameScene.SELECTION);

	}

}

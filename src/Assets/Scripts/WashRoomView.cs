/*
 * Runs a washroom repair mini-game in which three sub-scenes (commode, basin and bathtub) each
 * play as a chain of steps. The steps are linked by Invoke delays and iTween moves, and they
 * advance when public callbacks fire from buttons, drags and ApplicatorListener collisions.
 * GameManager.instance.subScene names the active sub-scene, and shared steps such as
 * dusterMovingOut and onCollisionDusterWithTub branch on it, so it must be set before a shared
 * tool arrives. A tool stage ends when the powerBar fill, GameManager.instance.itemsCounter or a
 * local counter reaches its limit. afterCheckingDone then marks the sub-scene repaired, and after
 * three completions the high-five and congratulation screens lead back to level selection.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Private steps are chained by Invoke with the method name as a string, so renaming one of them
/// silently stops whatever step schedules it. Public methods are the members other components can
/// call.
/// </summary>
public class WashRoomView : MonoBehaviour
{
	/// <summary>
	/// Raised once each time afterCheckingDone finds a known sub-scene name; a value of 3 or more
	/// brings up the high-five.
	/// </summary>
	int sceneCompletionCounter;
	/// <summary>
	/// These three fields are 0 until afterCheckingDone sets them to 1; checkingActiveParticles
	/// turns on the pointing particles of each fixture whose flag is 1.
	/// </summary>
	int comodeRepair = 0;
	int basinRepair = 0;
	int bathTubRepair = 0;
	
	public GameObject basinButton;
	public GameObject bathTubButton;
	public GameObject commodeButton;
	public RectTransform tubZoomEndPoint;
	public RectTransform comodeZoomEndPoint;
	public RectTransform basinZoomEndPoint;
	public GameObject congratulatinScreen;
	public GameObject welldoneScreen;
	public GameObject loadingParent;
	public GameObject mainBackGround;
	
	public GameObject progressBar;
	public Image powerBar;
	public RectTransform progressBarStartPoint;
	public RectTransform progressBarEndPoint;

	public GameObject character;
	public RectTransform characterEndPoint;
	public CharacterAnimation characterAnimation;
	public GameObject rightArm;
	public GameObject highFive;
	public GameObject smashText;
	public GameObject snapText;
	public GameObject powText;

	public GameObject goodJob;
	public GameObject weldoneOkButton;
	public RectTransform goodJobEndPoint;
	public RectTransform okButtonEndPoint;
	public GameObject loadingScreen;
	public GameObject bg;

	public GameObject washRoomTowel;
	public GameObject towelHand;
	public RectTransform towelHandEndPoint;



	public GameObject bubble;

	//bathtubscript

	public GameObject bathTubScene;
	public GameObject tubPointingParticles;
	public GameObject tubBg;
	public GameObject mainDustLayer;
	public GameObject mainBrokenLayer;


	public GameObject drillMachine;
	public RectTransform drillMachineStartPoint;
	public RectTransform drillMachineEndPoint;
	public GameObject grid;
	public RectTransform gridStartPoint;
	public RectTransform gridEndPoint;



	/// <summary>
	/// True means the next begin-drag of the shower should slide the progress bar in with an empty
	/// fill; the start*Scene methods set this and the duster and towel flags back to true.
	/// </summary>
	bool showerFlag = true;
	public GameObject shower;
	public RectTransform showerStartPoint;
	public RectTransform showerEndPoint;



	bool dusterFlag = true;
	public GameObject duster;
	public GameObject towel;
	bool towelFlag = true;

	public GameObject tubDrop1;
	public GameObject tubDrop2;
	public GameObject tubDrop3;
	public GameObject tubDrop4;
	public GameObject tubDrop5;

	public GameObject tubDustLayer;
	public GameObject tubCollider;

	public GameObject brokenTubHand;
	public GameObject brokenTubLayer;
	public GameObject tubPopUp;

	/// <summary>
	/// Starts false, so hammer hits grow basinNail; nailToolHandAppear is the only place that sets
	/// it true, after which hits shrink the nail instead.
	/// </summary>
	bool nailScaleFlag;




	//BasinScript

	public GameObject basinScene;
	public GameObject basinPointingParticles;
	public Image dirtyBasin;
	public Sprite cleanBasin;
	public Image mainTap;

	public GameObject basinPipeHand;
	public GameObject brokenPipe;
	public GameObject brokenPipeButton;
	public Sprite repairPipe;
	public GameObject pipeGrid;
	public RectTransform pipeGridStartPoint;
	public RectTransform pipeGridEndPoint;

	public GameObject pipePopUp;
	public GameObject tapGrid;

	public Image CurrentItem;
	public Image itemImage;
	public GameObject ScrollContentItems;
	public RectTransform ItemsEndPoints;
	/// <summary>
	/// Guards MoveCurrentItem so that only one tap fly-in animation runs at a time; it is cleared
	/// at the start of the animation and set again when it ends.
	/// </summary>
	bool buttonFlag = true;
	public GameObject oKButton;

	public GameObject nailTool;
	public GameObject basinNail;
	public RectTransform nailToolEndPoint;
	public RectTransform nailToolStartPoint;
	public RectTransform basinNailEndPoint;
	public RectTransform basinNailOriginalPoint;

	public GameObject dirtyBasinCap;
	public GameObject cleanBasinCap;
	public GameObject CleaningPopUp;


	public RectTransform basinCapEndPoint;
	public RectTransform basinCapStartPoint;
	public RectTransform basinCapOriginalPoint;
	public GameObject basinCapHand;
	public RectTransform basinCapHandEndPoint;
	public GameObject baisnCapPosition;


	public GameObject nailBasinHand;
	public GameObject nailBasinPosition;

	public GameObject nailToolHand;

	public Image basinDirt;
	public GameObject basinDirtHand;
	public GameObject basinDirtButton;

	public GameObject mainBasinDirt;

	public GameObject newTap;
	public RectTransform newTapEndPoint;

	public GameObject tapHand;
	public RectTransform tapHandEndPoint;

	//common for gutter
	bool dirtCleanerFlag = true;

	//comode script

	int counter = 0;
	/// <summary>
	/// Counts distinct insects destroyed; germKillingDown ends the germ stage when it reaches 5.
	/// </summary>
	int killingCounter = 0;
	/// <summary>
	/// Counts finished opener pump rounds in stopOpenerMovement; three rounds flush the commode.
	/// </summary>
	int openerCounter = 0;

	/// <summary>
	/// Dirt cleaner progress, raised by 0.01 per hit and never reset here, so about 100 hits reach
	/// 1.
	/// </summary>
	float powerValue;

	/// <summary>
	/// Each flag becomes 1 once insects[n-1] is destroyed; insectPositioning then skips that index,
	/// so it never moves a destroyed object.
	/// </summary>
	int insect1 = 0;
	int insect2 = 0;
	int insect3 = 0;
	int insect4 = 0;
	int insect5 = 0;

	public GameObject comodeScene;
	public GameObject comodePointingparticles;
	public Image dirtyComode;
	public Sprite cleanComode;

	/// <summary>
	/// germs and germsButton need at least 5 entries because germKillingDown loops over indices 0
	/// to 4; insects also needs 5, and insectPositions needs at least 9 because index 8 is used.
	/// </summary>
	public GameObject[] germs;
	public GameObject germsPopup;
	public GameObject[] insects;
	public GameObject[] insectPositions;
	public GameObject[] germsButton;
	public Image comodeUnderDirt;
	public GameObject comodeDirt;
	public GameObject comodeArrow;

	public GameObject gutterOpener;
	public RectTransform gutterOpenerEndPoint;
	/// <summary>
	/// Index 1 is shown while the opener pumps and index 0 when it rests, so at least two sprites
	/// are required.
	/// </summary>
	public Sprite[] openerSprite;
	public GameObject dirtyWater;
	public GameObject gutterOpenerHand;
	public RectTransform gooseEndPoint;

	public Image gutterWater;
	public Image ClearWater;

	public GameObject dirtCleaner;

	public Image coverDirt;
	public GameObject coverDirtHand;
	public RectTransform coverDirtHandEndPoint;


	// Use this for initialization
	void Start ()
	{

		// Everything shown at launch comes from SetViewContents; later steps are driven by
		// callbacks.
		SetViewContents ();
	}

	// Update is called once per frame
	void Update ()
	{
	}

	//**********ANDROID INTERSTITIAL


	void ShowAd ()
	{
		// Called only from the bathtub branch of afterCheckingDone, so the interstitial appears
		// after the tub is finished.
		ShowCharboostMethods.instance.showCharboostInterstitial ("Mid");
	}
	////**********ANDROID INTERSTITIAL - ENDS

	void SetViewContents ()
	{
		// The towel hint loops until the towel reaches the hanger, which starts the intro.
		towelHandMovement ();
		// This already sets subScene to ComodeRepairing and starts the germ shake at launch,
		// before any fixture is picked; playComodeScene calls it again later.
		startingComodeRepairingScene ();

	}

	//actions for all items

	void ScaleAction (GameObject obj, float ScaleFactor, float time, iTween.EaseType type)
	{
		// Scales x and y to the same factor while z stays 1; a factor of 0 shrinks the object out
		// of sight, as the popup closes do.
		Hashtable ht = new Hashtable ();
		ht.Add ("scale", new Vector3 (ScaleFactor, ScaleFactor, 1f));
		ht.Add ("time", time);
		ht.Add ("easetype", type);
		iTween.ScaleTo (obj, ht);
	}

	void MoveAction (GameObject obj, RectTransform pos, float time, iTween.EaseType actionType)
	{
		// Only the x and y of the target's world position are tweened, so the moved object keeps
		// its own z.
		Hashtable ht = new Hashtable ();
		ht.Add ("x", pos.position.x);
		ht.Add ("y", pos.position.y);
		ht.Add ("time", time);
		ht.Add ("easetype", actionType);
		iTween.MoveTo (obj, ht);
	}

	/// <summary>
	/// Same as MoveAction but with a loop type; with LoopType.none it acts as a single move, and
	/// with loop it restarts from the start point each cycle.
	/// </summary>
	void MoveActionLoop (GameObject obj, RectTransform pos, float time, iTween.EaseType actionType, iTween.LoopType loopType)
	{
		Hashtable ht = new Hashtable ();
		ht.Add ("x", pos.position.x);
		ht.Add ("y", pos.position.y);
		ht.Add ("time", time);
		ht.Add ("easetype", actionType);
		ht.Add ("looptype", loopType);
		iTween.MoveTo (obj, ht);
	}

	void ScaleActionLoop (GameObject obj, float scaleval, float time, iTween.EaseType actionType, iTween.LoopType loopType)
	{
		Hashtable ht = new Hashtable ();
		// Unlike ScaleAction, z scale is set to 0 here; the burst texts and nothing else use this
		// helper.
		ht.Add ("scale", new Vector3 (scaleval, scaleval, 0f));
		ht.Add ("time", time);
		ht.Add ("easetype", actionType);
		ht.Add ("looptype", loopType);
		iTween.ScaleTo (obj, ht);
	}

	void RotateAction (GameObject obj, float rotationAmout, float time, iTween.EaseType actionType)
	{
		// Tweens to an absolute z angle in degrees rather than rotating by that amount.
		Hashtable ht = new Hashtable ();
		ht.Add ("z", rotationAmout);
		ht.Add ("time", time);
		ht.Add ("easetype", actionType);
		iTween.RotateTo (obj, ht);
	}

	void RotateActionLoop (GameObject obj, float rotationAmout, float time, iTween.EaseType actionType, iTween.LoopType loopType)
	{
		// With pingPong the object swings between its current angle and the given z angle for as
		// long as the tween lives; the drill uses −2 degrees over 0.3 s to look like it is
		// buzzing.
		Hashtable ht = new Hashtable ();
		ht.Add ("z", rotationAmout);
		ht.Add ("time", time);
		ht.Add ("easetype", actionType);
		ht.Add ("looptype", loopType);
		iTween.RotateTo (obj, ht);
	}

	void ShakeAction (GameObject obj, float val, float time, iTween.EaseType actionType, iTween.LoopType loopType)
	{
		Hashtable ht = new Hashtable ();
		// The same shake amount is applied on all three axes; with pingPong it keeps shaking until
		// the tween is paused.
		ht.Add ("amount", new Vector3 (val, val, val));
		ht.Add ("time", time);
		ht.Add ("easetype", actionType);
		ht.Add ("looptype", loopType);
		iTween.ShakePosition (obj, ht);
	}
	//basic Actions

	//progressBar

	void progressBarInn ()
	{
		// The fill is cleared before the bar slides in, so each tool's stage starts from an empty
		// bar; the per-tool flags make this happen only on that tool's first drag.
		powerBar.fillAmount = 0f;
		MoveAction (progressBar, progressBarEndPoint, 0.5f, iTween.EaseType.easeInOutBack);

	}

	void progressBarOut ()
	{
		// Runs on the same 0.5 s ease as the slide-in, but toward the start point.
		MoveAction (progressBar, progressBarStartPoint, 0.5f, iTween.EaseType.easeInOutBack);
	}

	//towelHand

	void towelHandMovement ()
	{
		// Loops linearly from the hand's placed position to the end point until
		// onCollisionTowelWithHanger hides it.
		towelHand.SetActive (true);
		MoveActionLoop (towelHand, towelHandEndPoint, 2f, iTween.EaseType.linear, iTween.LoopType.loop);
	}

	void makingButtonsEnable ()
	{
		// Called only at the end of the intro, so it is the one place that makes the three fixture
		// buttons visible; makingButtonTrue later re-enables only the Button components, so a
		// button hidden on click stays hidden.
		commodeButton.SetActive (true);
		basinButton.SetActive (true);
		bathTubButton.SetActive (true);
		commodeButton.GetComponent<Button> ().enabled = true;
		basinButton.GetComponent<Button> ().enabled = true;
		bathTubButton.GetComponent<Button> ().enabled = true;

	}

	void makingButtonTrue ()
	{

		commodeButton.GetComponent<Button> ().enabled = true;
		basinButton.GetComponent<Button> ().enabled = true;
		bathTubButton.GetComponent<Button> ().enabled = true;

	}

	void makingButtonFalse ()
	{
		// Blocks further fixture clicks while one fixture zooms in and plays.
		commodeButton.GetComponent<Button> ().enabled = false;
		basinButton.GetComponent<Button> ().enabled = false;
		bathTubButton.GetComponent<Button> ().enabled = false;
	}


	//goodJob

	void goodjobMovesInn ()
	{
		// The banner takes 1 s, and the OK button starts at 1.2 s so that it arrives after the
		// banner has landed.
		MoveActionLoop (goodJob, goodJobEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.none);
		Invoke ("okButtonMovesInn", 1.2f);
	}

	void okButtonMovesInn ()
	{
		MoveActionLoop (weldoneOkButton, okButtonEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.none);
	}
		
	//loadingScene

	void openingLoadingScene ()
	{
		// The loading screen prefab is parented with worldPositionStays false, so the prefab's
		// local layout is kept inside loadingParent.
		GameObject temp = Instantiate (loadingScreen, new Vector3 (0, 0, 0), Quaternion.identity);
		temp.transform.SetParent (loadingParent.transform, false);
	}



	//characterMovement

	void characterMovementSound ()
	{
		SoundManager.instance.playCharacterComesSound ();
	}

	void CharacterMovement ()
	{
		character.SetActive (true);
		// Intro timing from the towel hitting the hanger: the walk takes 3 s, smash comes 1 s
		// later, then pow and snap follow 1.5 s apart, and the buttons enable 1.5 s after snap,
		// about 8.5 s in all.
		MoveActionLoop (character, characterEndPoint, 3f, iTween.EaseType.linear, iTween.LoopType.none);
		Invoke ("characterMovementStop", 3f);
	}

	void characterMovementStop ()
	{
		// CharacterAnimation is only asked to stop walking here; the walk tween itself ends at 3
		// s, when this step runs.
		characterAnimation.StopCharacterWalking ();
		Invoke ("smashTextActive", 1f);

	}

	void characterArmMovementStop ()
	{
		characterAnimation.stopArmMovement ();
	}

	void smashTextActive ()
	{
		SoundManager.instance.playBlastSound ();
		// Child 0 holds the visible burst, and the parent pops to 0.7 scale in 0.2 s; each later
		// burst hides the one before it.
		smashText.transform.GetChild (0).gameObject.SetActive (true);
		ScaleActionLoop (smashText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
		Invoke ("powTextActive", 1.5f);
	}

	void powTextActive ()
	{
		SoundManager.instance.playBlastSound ();
		smashText.SetActive (false);
		powText.transform.GetChild (0).gameObject.SetActive (true);
		ScaleActionLoop (powText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
		Invoke ("snapTextActive", 1.5f);
	}

	void snapTextActive ()
	{
		SoundManager.instance.playBlastSound ();
		powText.SetActive (false);
		snapText.transform.GetChild (0).gameObject.SetActive (true);
		ScaleActionLoop (snapText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
		Invoke ("disappearSnapText", 1.5f);
	}

	void disappearSnapText ()
	{
		snapText.SetActive (false);
		makingButtonsEnable ();
	}




	//starting bathScene

	void startingBathScene ()
	{
		// Clearing itemsCounter means the drill counts its hits from zero, and resetting the flags
		// makes the progress bar slide in again for each tool.
		GameManager.instance.subScene = "BathTubRepairing";
		GameManager.instance.itemsCounter = 0;
		showerFlag = true;
		dusterFlag = true;
		towelFlag = true;

		showerComesInn ();
	}

	void drillMachineComesInn ()
	{
		drillMachine.SetActive (true);
		// The slide takes 0.8 s and the listener is enabled at 1 s, so the drill cannot be dragged
		// while it is still arriving.
		MoveActionLoop (drillMachine, drillMachineEndPoint, 0.8f, iTween.EaseType.linear, iTween.LoopType.none);
		Invoke ("drillApplicatorOn", 1f);
	}

	void drillApplicatorOn ()
	{
		drillMachine.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void drillsGoesEndPoint ()
	{
		// The drill first returns to its rest point from wherever it was dragged, then leaves 1 s
		// later, after which the grid comes in.
		SoundManager.instance.playToolGoesSound ();
		MoveActionLoop (drillMachine, drillMachineEndPoint, 0.8f, iTween.EaseType.linear, iTween.LoopType.none);
		Invoke ("drillsGoesOut", 1f);
	}

	void drillsGoesOut ()
	{
		MoveActionLoop (drillMachine, drillMachineStartPoint, 0.8f, iTween.EaseType.easeInBack, iTween.LoopType.none);
		Invoke ("gridComesInn", 1f);
	}

	void gridComesInn ()
	{
		MoveActionLoop (grid, gridEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.none);
	}


	IEnumerator dropColorIncreses (Image img)
	{
		// After a 0.5 s delay, alpha rises once by 0.5; for example, a drop at alpha 0 ends up at
		// 0.5.
		yield return new WaitForSeconds (0.5f);
		img.color = new Vector4 (img.color.r, img.color.g, img.color.b, img.color.a + 0.5f);


	}

	void ColorDecreses (Image img)
	{

		// Each call lowers alpha by 0.025 while it is above 0, so a layer at alpha 1 fades over
		// about 40 calls, matching the 40 power-bar steps of 0.025.
		if (img.color.a > 0f) {
			img.color = new Vector4 (img.color.r, img.color.g, img.color.b, img.color.a - 0.025f);
		}
	}

	void showerComesInn ()
	{
		shower.SetActive (true);
		MoveAction (shower, showerEndPoint, 1f, iTween.EaseType.linear);
		// The listener turns on only after the 1 s slide has finished.
		Invoke ("makingShowerListenerOn", 1f);
	}

	void makingShowerListenerOn ()
	{
		shower.GetComponent<ApplicatorListener> ().enabled = true;
	}


	void showerMovingOut ()
	{
SoundManager.instance.playToolGoesSound ();
		// The shower is set to 0.45 scale before it is moved back to the end point and then out.
		shower.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0.45f, 0.45f, 0.45f);


		MoveAction (shower, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("showerGoesOut", 1.2f);
	}

	void showerGoesOut ()
	{
		MoveAction (shower, showerStartPoint, 0.5f, iTween.EaseType.linear);
		Invoke ("dusterComesInn", 1f);
	}

	void dusterComesInn ()
	{

		duster.SetActive (true);
		MoveAction (duster, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("makingDusterListenerOn", 1f);
	}

	void makingDusterListenerOn ()
	{
		duster.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void dusterStartsPosition ()
	{
SoundManager.instance.playToolGoesSound ();
		// Child 0 of the duster is hidden before it leaves.
		duster.transform.GetChild (0).gameObject.SetActive (false);
		MoveAction (duster, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("dusterMovingOut", 1.2f);
	}

	void dusterMovingOut ()
	{
		// The next stage depends on the sub-scene: commode goes to the gutter opener, basin closes
		// the cleaning popup, and any other value, including the bathtub, brings in the towel.
		if (GameManager.instance.subScene == "ComodeRepairing") {
			MoveAction (duster, showerStartPoint, 0.5f, iTween.EaseType.linear);
			Invoke ("GutterOperComesInn", 1f);
		} else if (GameManager.instance.subScene == "BasinRepairing") {
			MoveAction (duster, showerStartPoint, 0.5f, iTween.EaseType.linear);
			Invoke ("CleanerPopOutClose", 1f);
		} else {
			MoveAction (duster, showerStartPoint, 0.5f, iTween.EaseType.linear);
			Invoke ("TowelcomesInn", 1f);
		}
	}

	void TowelcomesInn ()
	{
		// The towel is moved to the same slot as the shower and duster; its listener turns on
		// after 1.2 s.
		MoveAction (towel, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("towelListenersOn", 1.2f);
	}

	void towelListenersOn ()
	{
		towel.GetComponent<ApplicatorListener> ().enabled = true;
	}
		
	void towelStartsPosition ()
	{
SoundManager.instance.playToolGoesSound ();
		MoveAction (towel, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("towelMovingOut", 1.2f);
	}

	void towelMovingOut ()
	{
		MoveAction (towel, showerStartPoint, 0.5f, iTween.EaseType.linear);
Invoke ("brokenTubHandAppear", 1f); 
	}

	void brokenTubHandAppear ()
	{
// The hint hand and the clickable broken layer appear together; onClickBrokenTub turns both off
// again.
brokenTubHand.SetActive (true);
		brokenTubLayer.GetComponent<Button> ().enabled = true;
	}


	void OpenTubPopUp ()
	{
		SoundManager.instance.playPopUPSound ();
		tubPopUp.SetActive (true);
		// The drill arrives 0.5 s after the popup opens.
		Invoke ("drillMachineComesInn", 0.5f);

	}

	void gridGoesOut ()
	{
		// The broken layer is hidden as the grid leaves; the popup shrinks 1 s later, and the
		// well-done screen follows 2 s after that.
		MoveAction (grid, gridStartPoint, 1f, iTween.EaseType.easeInBack);
		brokenTubLayer.SetActive (false);
		Invoke ("drillsPopOut", 1f);
	}

	void drillsPopOut ()
	{
		SoundManager.instance.playPopoutSound ();
		ScaleAction (tubPopUp, 0f, 0.5f, iTween.EaseType.easeInBack);
		Invoke ("AppearWeldoneScreen", 2f);	
	}



	//commonForAxTubandAxBasin
	void dropsRemoving ()
	{

		// Hides all five drops and the dust layer at once; it is called on every towel hit in the
		// bathtub.
		tubDrop1.SetActive (false);
		tubDrop2.SetActive (false);
		tubDrop3.SetActive (false);
		tubDrop4.SetActive (false);
		tubDrop5.SetActive (false);

		tubDustLayer.SetActive (false);

	}

	void dissapearDropsDust ()
	{
		
		// Fades the drops and their children by one step each; tubDrop1 and tubDrop3 need at least
		// two children, and the other drops need four.
		ColorDecreses (tubDrop1.GetComponent<Image> ());
		ColorDecreses (tubDrop1.transform.GetChild (0).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop1.transform.GetChild (1).gameObject.GetComponent<Image> ());

		ColorDecreses (tubDrop2.GetComponent<Image> ());
		ColorDecreses (tubDrop2.transform.GetChild (0).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop2.transform.GetChild (1).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop2.transform.GetChild (2).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop2.transform.GetChild (3).gameObject.GetComponent<Image> ());


		ColorDecreses (tubDrop3.GetComponent<Image> ());
		ColorDecreses (tubDrop3.transform.GetChild (0).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop3.transform.GetChild (1).gameObject.GetComponent<Image> ());

		ColorDecreses (tubDrop4.GetComponent<Image> ());
		ColorDecreses (tubDrop4.transform.GetChild (0).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop4.transform.GetChild (1).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop4.transform.GetChild (2).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop4.transform.GetChild (3).gameObject.GetComponent<Image> ());

		ColorDecreses (tubDrop5.GetComponent<Image> ());
		ColorDecreses (tubDrop5.transform.GetChild (0).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop5.transform.GetChild (1).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop5.transform.GetChild (2).gameObject.GetComponent<Image> ());
		ColorDecreses (tubDrop5.transform.GetChild (3).gameObject.GetComponent<Image> ());

		ColorDecreses (tubDustLayer.GetComponent<Image> ());
	}
		
	//basin

	void startingBasinRepairingScene ()
	{
		// No tool is brought in here; the basin stage waits for onClickBasinPipe.
		GameManager.instance.subScene = "BasinRepairing";

		showerFlag = true;
		dusterFlag = true;
		towelFlag = true;
	}

	void OpenPipePopUp ()
	{
		SoundManager.instance.playPopUPSound ();
		pipePopUp.SetActive (true);

		// The popup grows to full scale over 0.5 s, and the pipe grid follows 1 s after it opens.
		ScaleAction (pipePopUp, 1f, 0.5f, iTween.EaseType.linear);

		Invoke ("pipeGridComesInn", 1f);
	}

	void OpenDirtPopUp ()
	{
		SoundManager.instance.playPopUPSound ();
		CleaningPopUp.SetActive (true);

		// The nail tool starts 0.5 s after the cleaning popup is shown.
		Invoke ("nailToolComesInn", 0.5f);

	}

	void pipeGridComesInn ()
	{
		MoveAction (pipeGrid, pipeGridEndPoint, 1f, iTween.EaseType.easeInBack);
	}

	void pipeGridGoesOut ()
	{

		MoveAction (pipeGrid, pipeGridStartPoint, 1f, iTween.EaseType.easeInBack);
		Invoke ("PipePopUpOut", 1f);
	}

	void PipePopUpOut ()
	{
		SoundManager.instance.playCollisionSound ();
		// The broken pipe is swapped to the repaired sprite, the popup closes, and the dirt button
		// shows with its hint hand 1 s later.
		brokenPipe.GetComponent<Image> ().sprite = repairPipe;
		ScaleAction (pipePopUp, 0f, 0.5f, iTween.EaseType.easeInBack);
		basinDirtButton.SetActive (true);
		Invoke ("basinDirtHandAppear", 1f);

	}

	void basinDirtHandAppear ()
	{
		basinDirtHand.SetActive (true);
	}

	void tapGridComesInn ()
	{
		// The tap grid uses the pipe grid's end point, and onClickTapSelectedButton sends it out
		// through pipeGridStartPoint.
		MoveAction (tapGrid, pipeGridEndPoint, 1f, iTween.EaseType.easeInBack);
	}


	void AppearWeldoneScreen ()
	{
		// This is the shared finish for all three sub-scenes, and onClickOkButton closes it.
		SoundManager.instance.playLevelEndSound ();
		welldoneScreen.SetActive (true);
		Invoke ("goodjobMovesInn", 0.5f);
	}


	void nailToolComesInn ()
	{
		// The nail tool's listener turns on after its 1 s move.
		MoveAction (nailTool, nailToolEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("makingNailToolApplictorOn", 1f);
	}

	void makingNailToolApplictorOn ()
	{
		nailTool.GetComponent<ApplicatorListener> ().enabled = true;
	}


	void nailToolGoesEndPoint ()
	{
		SoundManager.instance.playToolGoesSound ();
		MoveAction (nailTool, nailToolEndPoint, 1f, iTween.EaseType.linear);
	}

	void nailEndPoints ()
	{
		// After the nail has grown, it moves aside, the dirty cap moves to the end 0.5 s later,
		// and the cap leaves 0.5 s after that.
		MoveAction (basinNail, basinNailEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("dirtyBasinCapGoesEndPoint", 0.5f);
	}

	void dirtyBasinCapGoesEndPoint ()
	{
		MoveAction (dirtyBasinCap, basinCapEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("dirtyCapsGoesOut", 0.5f);
	}

	void dirtyCapsGoesOut ()
	{
		SoundManager.instance.playToolGoesSound ();
		MoveAction (dirtyBasinCap, basinCapStartPoint, 0.5f, iTween.EaseType.easeInBack);
		// The clean cap comes in 1.5 s after the dirty one starts leaving.
		Invoke ("cleanBasinCapComesInn", 1.5f);
	}

	void cleanBasinCapComesInn ()
	{
		cleanBasinCap.SetActive (true);
		MoveAction (cleanBasinCap, basinCapEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("makingCleanBasinCapApplictorOn", 1f);
	}

	void makingCleanBasinCapApplictorOn ()
	{
		// Enables dragging the clean cap and shows where it goes, with a hand looping toward
		// basinCapHandEndPoint.
		cleanBasinCap.GetComponent<ApplicatorListener> ().enabled = true;
		basinCapHand.SetActive (true);
		baisnCapPosition.SetActive (true);
		MoveActionLoop (basinCapHand, basinCapHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
	}

	void nailBasinHandActive ()
	{
		nailBasinHand.SetActive (true);
		nailBasinPosition.SetActive (true);
		// The nail becomes draggable back into place; its hint hand reuses the cap hand's end
		// point.
		basinNail.GetComponent<ApplicatorListener> ().enabled = true;
		MoveActionLoop (nailBasinHand, basinCapHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
	}

	void nailToolHandAppear ()
	{
		nailToolHand.SetActive (true);

		nailTool.GetComponent<ApplicatorListener> ().enabled = true;
		// Flipping the flag makes later hammer hits shrink the nail rather than grow it.
		nailScaleFlag = true;
		MoveActionLoop (nailToolHand, basinCapHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
	}

	void nailToolGoesOut ()
	{
		SoundManager.instance.playToolGoesSound ();
		MoveAction (nailTool, nailToolStartPoint, 1f, iTween.EaseType.easeInBack);
		// The duster used in the bathtub returns here for the basin dirt; its arrival is scheduled
		// 1 s after the nail tool starts leaving.
		Invoke ("dusterComesInn", 1f);
	}

	void CleanerPopOutClose ()
	{
		SoundManager.instance.playPopoutSound ();
		CleaningPopUp.SetActive (false);
		// Hides the cleaning popup and the main basin dirt, then brings the new tap 1 s later.
		mainBasinDirt.SetActive (false);
		Invoke ("tapComesInn", 1f);
	}

	void tapComesInn ()
	{
		MoveAction (newTap, newTapEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("makingTapListenerOn", 1f);
	}

	void makingTapListenerOn ()
	{
		// Turns on itemImage's collider and the new tap's listener, along with a looping hint
		// hand.
		itemImage.gameObject.GetComponent<Collider2D> ().enabled = true;
		tapHand.SetActive (true);
		MoveActionLoop (tapHand, tapHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
		newTap.GetComponent<ApplicatorListener> ().enabled = true;
	}

	//comode

	void startingComodeRepairingScene ()
	{
		GameManager.instance.subScene = "ComodeRepairing";
		// Each call starts another set of shake tweens, once at launch and again from
		// playComodeScene.
		germsShakeMovement ();


		showerFlag = true;
		dusterFlag = true;
		towelFlag = true;
	}


	void germsShakeMovement ()
	{
		for (int i = 0; i < germs.Length; i++) {
			// A small shake of 0.008 over 4 s with ping-pong makes the germs twitch for as long as
			// the tweens live.
			ShakeAction (germs [i], 0.008f, 4f, iTween.EaseType.easeInCubic, iTween.LoopType.pingPong);
		}
	}

	void openGermsPopUp ()
	{
		SoundManager.instance.playPopUPSound ();
		// The popup grows over 1 s, and the insect shuffle starts at the same time.
		ScaleAction (germsPopup, 1f, 1f, iTween.EaseType.easeInBack);
		StartCoroutine (insectPositioning ());

	}


	IEnumerator insectPositioning ()
	{
		// Counter trace: 0→1, 1→2, 2→3, and 3→1, so after this step it always lies between 1 and
		// 3.
		yield return new WaitForSeconds ((0.5f));
		if (counter <= 2) {
			counter++;
		} else {
			counter = 1;
		}

		// In layout 1, each insect i goes to position i.
		if (counter == 1) {

			if (insect1 == 1) {
				//do nothing
			} else {
				MoveAction (insects [0], insectPositions [0].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect2 == 1) {

			} else {
				MoveAction (insects [1], insectPositions [1].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect3 == 1) {
				
			} else {
				MoveAction (insects [2], insectPositions [2].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect4 == 1) {

			} else {
				MoveAction (insects [3], insectPositions [3].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect5 == 1) {

			} else {
				MoveAction (insects [4], insectPositions [4].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}

			// Exactly one branch runs on each pass and restarts this coroutine, so the shuffle
			// keeps going every 0.5 s for as long as the component runs; each call to
			// openGermsPopUp starts another chain.
			StartCoroutine (insectPositioning ());
		}
		// Layout 2 sends insects 0 to 4 to positions 4, 3, 5, 1 and 0.
		if (counter == 2) {
			if (insect1 == 1) {
				
			} else {
				MoveAction (insects [0], insectPositions [4].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect2 == 1) {

			} else {
				MoveAction (insects [1], insectPositions [3].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect3 == 1) {

			} else {
				MoveAction (insects [2], insectPositions [5].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect4 == 1) {

			} else {
				MoveAction (insects [3], insectPositions [1].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect5 == 1) {

			} else {
				MoveAction (insects [4], insectPositions [0].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			StartCoroutine (insectPositioning ());
		}
		// Layout 3 sends insects 0 to 4 to positions 7, 8, 1, 6 and 3.
		if (counter == 3) {
			if (insect1 == 1) {
				
			} else {
				MoveAction (insects [0], insectPositions [7].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect2 == 1) {

			} else {
				MoveAction (insects [1], insectPositions [8].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect3 == 1) {

			} else {
				MoveAction (insects [2], insectPositions [1].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect4 == 1) {

			} else {
				MoveAction (insects [3], insectPositions [6].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			if (insect5 == 1) {

			} else {
				MoveAction (insects [4], insectPositions [3].GetComponent<RectTransform> (), 0.5f, iTween.EaseType.linear);
			}
			StartCoroutine (insectPositioning ());
		}
	}

	void closeGermsPopUp ()
	{
		SoundManager.instance.playPopoutSound ();
		ScaleAction (germsPopup, 0f, 1f, iTween.EaseType.easeInBack);
		// The duster and the dirt layer with its arrow both appear 1 s after the popup starts
		// closing.
		Invoke ("dusterComesInn", 1f);
		Invoke ("dirtLayerActive", 1f);
	}

	void dirtLayerActive ()
	{
		comodeDirt.SetActive (true);
		comodeArrow.SetActive (true);
	}

	void GutterOperComesInn ()
	{
		comodeDirt.SetActive (false);
		gutterOpener.SetActive (true);
		MoveAction (gutterOpener, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("makingGutterListenerOn", 1f);
	}

	void makingGutterListenerOn ()
	{
		// The dirty water appears at the same moment the opener becomes draggable.
		dirtyWater.SetActive (true);
		gutterOpener.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void openerGoesEndPoint ()
	{
		SoundManager.instance.playToolGoesSound ();
		// Freezes any tween on the water, switches it to the clear water sprite and sets its
		// rotation to zero before the opener returns.
		iTween.Pause (gutterWater.gameObject);
		gutterWater.sprite = ClearWater.sprite;
		gutterWater.gameObject.GetComponent<RectTransform> ().eulerAngles = new Vector3 (0, 0, 0);
		MoveAction (gutterOpener, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("openerGoesOut", 1f);
	}

	void openerGoesOut ()
	{
		MoveAction (gutterOpener, showerStartPoint, 1f, iTween.EaseType.easeInBack);
		// The dirt cleaner comes in 1 s after the opener starts leaving.
		Invoke ("dirtCleanerComesInn", 1f);
	}

	void dirtCleanerComesInn ()
	{
		dirtCleaner.SetActive (true);
		MoveAction (dirtCleaner, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("makingDirtCleanerListenerOn", 1f);
	}

	void makingDirtCleanerListenerOn ()
	{
		coverDirtHand.SetActive (true);
		// The cover dirt hint hand and the cleaner's listener turn on together, after the 1 s
		// slide.
		dirtCleaner.GetComponent<ApplicatorListener> ().enabled = true;
	}

	void dirtCleanerStartsPosition ()
	{
SoundManager.instance.playToolGoesSound ();
		// Child 0 of the cleaner is hidden before it leaves.
		dirtCleaner.transform.GetChild (0).gameObject.SetActive (false);
		MoveAction (dirtCleaner, showerEndPoint, 1f, iTween.EaseType.linear);
		Invoke ("dirtCleanerMovingOut", 1.2f);
	}

	void dirtCleanerMovingOut ()
	{
		MoveAction (dirtCleaner, showerStartPoint, 0.5f, iTween.EaseType.linear);
		// The well-done screen appears 2 s after the cleaner starts its exit.
		Invoke ("AppearWeldoneScreen", 2f);
	}

	void checkingActiveParticles ()
	{
		// The particles of every repaired fixture are turned on, not just the one finished last.
		if (comodeRepair == 1) {
			comodePointingparticles.SetActive (true);
		}
		if (basinRepair == 1) {
			basinPointingParticles.SetActive (true);
		}
		if (bathTubRepair == 1) {
			tubPointingParticles.SetActive (true);
		}
	}

	void deactivateParticles ()
	{
		basinPointingParticles.SetActive (false);
		tubPointingParticles.SetActive (false);
		comodePointingparticles.SetActive (false);
	}

	void checkingAndReOpenScene ()
	{
		// Hides all three sub-scene roots and shows the repaired fixtures' particles, then waits
		// 6.5 s before finishing the return to the main view.
		bathTubScene.SetActive (false);
		basinScene.SetActive (false);
		comodeScene.SetActive (false);
		checkingActiveParticles ();
		Invoke ("afterCheckingDone", 6.5f);
	}

	void afterCheckingDone ()
	{

		makingButtonTrue ();
		// Resets the background again, then relies on subScene still naming the sub-scene that
		// just finished; since it holds one string, at most one branch below runs.
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0f, 0f, 0f);
		if (GameManager.instance.subScene == "BasinRepairing") {
			sceneCompletionCounter++;
			SoundManager.instance.playSelectionSound ();
			ParticleManger.instance.produceStartParticles (basinButton);
			basinPointingParticles.SetActive (true);
			// The main view keeps the repair result: the basin gets its clean sprite, and the main
			// tap copies the sprite chosen in the tap grid.
			dirtyBasin.sprite = cleanBasin;
			mainTap.sprite = itemImage.sprite;
			basinRepair = 1;
		}
		if (GameManager.instance.subScene == "BathTubRepairing") {
			sceneCompletionCounter++;
			SoundManager.instance.playSelectionSound ();
			ParticleManger.instance.produceStartParticles (bathTubButton);
			tubPointingParticles.SetActive (true);
			mainDustLayer.SetActive (false);
			mainBrokenLayer.SetActive (false);
			bathTubRepair = 1;

			// The interstitial ad is shown only after the bathtub is finished.
			ShowAd ();
		}
		if (GameManager.instance.subScene == "ComodeRepairing") {
			sceneCompletionCounter++;
			SoundManager.instance.playSelectionSound ();
			ParticleManger.instance.produceStartParticles (commodeButton);
			comodePointingparticles.SetActive (true);
			dirtyComode.sprite = cleanComode;
			comodeRepair = 1;
		}
		checkingActiveParticles ();


		// With three completions, the high-five appears 1 s later.
		if (sceneCompletionCounter >= 3) {
			Invoke ("appearHighFive", 1f);
		}
	}

	void appearHighFive ()
	{
		// The high-five object takes the place of the right arm; onClickHifFive swaps them back.
		rightArm.SetActive (false);
		highFive.SetActive (true);
	}

	void appearCongratulationScreen ()
	{
		// The clapping starts with true and is stopped with false in onClickCongratulationButton.
		SoundManager.instance.playClappingVoice (true);
		congratulatinScreen.SetActive (true);
	}

	public void onCollisionTowelWithHanger ()
	{
		SoundManager.instance.playCollisionSound ();	
		// The intro begins: the hint hand is hidden, the character walks in, and its sound plays 1
		// s later.
		towelHand.SetActive (false);
		CharacterMovement ();
		Invoke ("characterMovementSound", 1f);

	}

	//bathTub

	public void onClickDamgedTub ()
	{
		SoundManager.instance.playLevelStartSound ();
		bathTubButton.SetActive (false);
		makingButtonFalse ();
		// The background zooms toward the tub over 1.5 s to 1.7 scale, and playBathTubScene runs
		// at 1.8 s, after both tweens have finished.
		MoveAction (mainBackGround, tubZoomEndPoint, 1.5f, iTween.EaseType.linear);
		ScaleAction (mainBackGround, 1.7f, 1.5f, iTween.EaseType.linear);
		Invoke ("playBathTubScene", 1.8f);
	}

	public void playBathTubScene ()
	{
		// Snaps the background back to the origin at scale 1 before the sub-scene root is shown.
		mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0, 0, 0);
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		bathTubButton.GetComponent<Button> ().enabled = false;
		deactivateParticles ();
		bathTubScene.SetActive (true);

		startingBathScene ();
	}

	public void drillBeginDrag ()
	{
SoundManager.instance.playDrillrVoice (true);
		// Resumes a drill tween that was paused on the last drag end, then starts the jitter
		// rotation.
		iTween.Resume (drillMachine);
		RotateActionLoop (drillMachine, -2f, 0.3f, iTween.EaseType.linear, iTween.LoopType.pingPong);
	}

	public void drillEndDrag ()
	{
SoundManager.instance.playDrillrVoice (false);
		// Pausing freezes the drill's jitter while it is not being dragged.
		iTween.Pause (drillMachine);
	}
		
	public void onCollisionWithDrill ()
	{
		SoundManager.instance.playCollisionSound ();
		// Once itemsCounter reaches 4, it is cleared so the crack stage counts from zero, and the
		// drill stops taking input before it leaves.
		if (GameManager.instance.itemsCounter >= 4) {
SoundManager.instance.playDrillrVoice (false);
			GameManager.instance.itemsCounter = 0;
			drillMachine.GetComponent<ApplicatorListener> ().enabled = false;
			iTween.Pause (drillMachine);
			Invoke ("drillsGoesEndPoint", 0.5f);
		}
	}

	public void onCollisionOfCracks ()
	{
		SoundManager.instance.playCollisionSound ();
		// The grid needs 4 counted hits on the cracks before it leaves.
		if (GameManager.instance.itemsCounter >= 4) {
			GameManager.instance.itemsCounter = 0;
			Invoke ("gridGoesOut", 0.5f);
		}
	}

	public void beginDragShower ()
	{
		// Only the first drag of each shower stage brings in and clears the progress bar.
		if (showerFlag) {
			progressBarInn ();
			showerFlag = false;
		}
		
	}

	public void onCollisionShowerWithDrops ()
	{
		SoundManager.instance.playShowerSound ();
		// currentItemName picks which drop to reveal; its images are enabled and their children
		// fade in 0.5 s later.
		if (GameManager.instance.currentItemName == "drop1") {
			tubDrop1.gameObject.GetComponent<Image> ().enabled = true;
			tubDrop1.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			StartCoroutine (dropColorIncreses (tubDrop1.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
			tubDrop1.gameObject.transform.GetChild (1).gameObject.SetActive (true);
			StartCoroutine (dropColorIncreses (tubDrop1.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
		}
		if (GameManager.instance.currentItemName == "drop2") {	
			tubDrop2.gameObject.GetComponent<Image> ().enabled = true;
			StartCoroutine (dropColorIncreses (tubDrop2.GetComponent<Image> ()));

			tubDrop2.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			StartCoroutine (dropColorIncreses (tubDrop2.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
			tubDrop2.gameObject.transform.GetChild (1).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop2.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			tubDrop2.gameObject.transform.GetChild (2).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop2.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
			tubDrop2.gameObject.transform.GetChild (3).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop2.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
		}
		if (GameManager.instance.currentItemName == "drop3") {
			tubDrop3.gameObject.GetComponent<Image> ().enabled = true;
			StartCoroutine (dropColorIncreses (tubDrop3.GetComponent<Image> ()));

			tubDrop3.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			StartCoroutine (dropColorIncreses (tubDrop3.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
			tubDrop3.gameObject.transform.GetChild (1).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop3.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));


		}
		if (GameManager.instance.currentItemName == "drop4") {
			tubDrop4.gameObject.GetComponent<Image> ().enabled = true;
			StartCoroutine (dropColorIncreses (tubDrop4.GetComponent<Image> ()));

			tubDrop4.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			StartCoroutine (dropColorIncreses (tubDrop4.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
			tubDrop4.gameObject.transform.GetChild (1).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop4.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			tubDrop4.gameObject.transform.GetChild (2).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop4.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
			tubDrop4.gameObject.transform.GetChild (3).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop4.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
		}
		if (GameManager.instance.currentItemName == "drop5") {
			tubDrop5.gameObject.GetComponent<Image> ().enabled = true;
			StartCoroutine (dropColorIncreses (tubDrop5.GetComponent<Image> ()));

			tubDrop5.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			StartCoroutine (dropColorIncreses (tubDrop5.gameObject.transform.GetChild (0).gameObject.GetComponent<Image> ()));
			tubDrop5.gameObject.transform.GetChild (1).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop5.gameObject.transform.GetChild (1).gameObject.GetComponent<Image> ()));
			tubDrop5.gameObject.transform.GetChild (2).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop5.gameObject.transform.GetChild (2).gameObject.GetComponent<Image> ()));
			tubDrop5.gameObject.transform.GetChild (3).gameObject.SetActive (true);

			StartCoroutine (dropColorIncreses (tubDrop5.gameObject.transform.GetChild (3).gameObject.GetComponent<Image> ()));
		}

		// Each shower hit adds 0.2, so about five hits fill the bar; Image.fillAmount is clamped
		// to 1.
		powerBar.fillAmount = powerBar.fillAmount + 0.2f;
		if (powerBar.fillAmount >= 1f) {
			// When the bar is full, the shower stops taking input, its child 0 is hidden, and the
			// bar and shower leave after 0.5 s.
			shower.GetComponent<ApplicatorListener> ().enabled = false;
			shower.transform.GetChild (0).gameObject.SetActive (false);
			Invoke ("progressBarOut", 0.5f);
			Invoke ("showerMovingOut", 0.5f);
		}
	}

	public void dusterBeginDrag ()
	{
		if (dusterFlag) {
			progressBarInn ();
			// The tub collider is turned on only on the first duster drag in the bathtub;
			// onCollisionTowelWithBubbles hides it when the towel stage ends.
			if (GameManager.instance.subScene == "BathTubRepairing") {
				tubCollider.SetActive (true);
			}
			dusterFlag = false;
		}
		
	}

	public void onCollisionDusterWithTub ()
	{

		// In the basin, each hit fades basinDirt by 0.025 and adds 0.025 to the bar, so about 40
		// hits finish the stage.
		if (GameManager.instance.subScene == "BasinRepairing") {
			SoundManager.instance.playDusterBubblesSound ();
			ColorDecreses (basinDirt);
			powerBar.fillAmount = powerBar.fillAmount + 0.025f;
			if (powerBar.fillAmount >= 1f) {
				basinDirt.gameObject.SetActive (false);
				duster.GetComponent<ApplicatorListener> ().enabled = false;
				progressBarOut ();

				Invoke ("dusterStartsPosition", 0.5f);

			}
		}

		if (GameManager.instance.subScene == "BathTubRepairing") {
			// Each hit fades every drop and the dust layer by one step.
			dissapearDropsDust ();
			SoundManager.instance.playDusterBubblesSound ();
			// The bubble is parented with worldPositionStays false, so the duster's localPosition
			// becomes its local position inside tubBg.
			GameObject tempBubble = Instantiate (bubble, duster.transform.localPosition, Quaternion.identity);
			tempBubble.transform.localScale = new Vector3 (1f, 1f, 1f);
			tempBubble.transform.SetParent (tubBg.transform, false);

			powerBar.fillAmount = powerBar.fillAmount + 0.025f;
			if (powerBar.fillAmount >= 1f) {
				duster.GetComponent<ApplicatorListener> ().enabled = false;

				progressBarOut ();

				Invoke ("dusterStartsPosition", 0.5f);

			}
		}
		if (GameManager.instance.subScene == "ComodeRepairing") {
			SoundManager.instance.playDusterBubblesSound ();
			// In the commode, each hit fades the under-dirt and hides the arrow hint, and about 40
			// hits finish the stage.
			ColorDecreses (comodeUnderDirt);
			comodeArrow.SetActive (false);
			powerBar.fillAmount = powerBar.fillAmount + 0.025f;
			if (powerBar.fillAmount >= 1f) {
				comodeDirt.gameObject.SetActive (false);
				duster.GetComponent<ApplicatorListener> ().enabled = false;
				progressBarOut ();
				Invoke ("dusterStartsPosition", 0.5f);

			}
		}
	}

	public void towelBeginDrag ()
	{
		if (towelFlag) {
			progressBarInn ();
			if (GameManager.instance.subScene == "BathTubRepairing") {
				// Enables the towel's collider for the bathtub only, on the first drag.
				towel.GetComponent<Collider2D> ().enabled = true;

			}
			towelFlag = false;
		}
		
	}

	public void onCollisionTowelWithBubbles ()
	{
		SoundManager.instance.playTowelRubbingSound ();
		if (GameManager.instance.subScene == "BathTubRepairing") {
			// The first towel hit hides all the drops and dust at once, while the bar still needs
			// about 40 hits.
			dropsRemoving ();
		}
		powerBar.fillAmount = powerBar.fillAmount + 0.025f;
		if (powerBar.fillAmount >= 1f) {
			tubCollider.SetActive (false);
			towel.GetComponent<ApplicatorListener> ().enabled = false;
			progressBarOut ();
			Invoke ("towelStartsPosition", 0.5f);

		}
	}

	public void onClickBrokenTub ()
	{
		SoundManager.instance.PlayButtonClickSound ();
		brokenTubHand.SetActive (false);
// The broken layer stops taking clicks so that the popup cannot be opened twice.
brokenTubLayer.GetComponent<Button> ().enabled = false;
		Invoke ("OpenTubPopUp", 0.5f);

	}

	public void onClickOkButton ()
	{
		SoundManager.instance.PlayButtonClickSound ();
		// Shared by all three sub-scenes: it closes the well-done screen, spawns the loading
		// screen and returns to the main view.
		welldoneScreen.SetActive (false);
		openingLoadingScene ();
		checkingAndReOpenScene ();
	}


	//basin

	public void onClickDamgedBasin ()
	{
		SoundManager.instance.playLevelStartSound ();
		basinButton.SetActive (false);
		makingButtonFalse ();
		// This is the same zoom as the tub, aimed at basinZoomEndPoint.
		MoveAction (mainBackGround, basinZoomEndPoint, 1.5f, iTween.EaseType.linear);
		ScaleAction (mainBackGround, 1.7f, 1.5f, iTween.EaseType.linear);
		Invoke ("playBasinScene", 1.8f);
	}

	public void playBasinScene ()
	{
		mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0, 0, 0);
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

		basinButton.GetComponent<Button> ().enabled = false;
		basinScene.SetActive (true);
		deactivateParticles ();
		startingBasinRepairingScene ();
	}


	public void onClickBasinPipe ()
	{
		SoundManager.instance.PlayButtonClickSound ();

		basinPipeHand.SetActive (false);
		// The pipe button stops taking clicks before the popup opens 0.5 s later.
		brokenPipeButton.GetComponent<Button> ().enabled = false;
	
		Invoke ("OpenPipePopUp", 0.5f);
	}

	public void onCollisionWithPipes ()
	{
		SoundManager.instance.playCollisionSound ();
		// The pipe grid needs only 3 counted hits, and the counter is cleared for later stages.
		if (GameManager.instance.itemsCounter >= 3) {
			GameManager.instance.itemsCounter = 0;
			Invoke ("pipeGridGoesOut", 0.5f);

		}
	}

	//common for available taps

	public void OntapGirdClick (int tag)
	{
		SoundManager.instance.PlayButtonClickSound ();
		// The same tag indexes tapsDataList and the ScrollContentItems children, so both must be
		// in the same order; if the entry is not a BaseItem, the as-cast yields null and the next
		// line throws.
		GameManager.instance.selectedtap = GameManager.instance.tapsDataList [tag] as BaseItem;
		CurrentItem.sprite = Resources.Load<Sprite> (GameManager.instance.selectedtap.getInGameImageName ());
		StartCoroutine (MoveCurrentItem (itemImage, 0, tag));

	}

	IEnumerator MoveCurrentItem (Image ReplaceImage, int ClickItem, int ItemTag)
	{
		if (buttonFlag) {
			buttonFlag = false;
			// CurrentItem starts at the tapped item, then flies to ItemsEndPoints in 0.7 s while
			// scaling to 0.7 over 1 s.
			CurrentItem.transform.position = ScrollContentItems.transform.GetChild (ItemTag).transform.position;
			CurrentItem.gameObject.SetActive (true);
			CurrentItem.GetComponent<Image> ().SetNativeSize ();
			MoveAction (CurrentItem.gameObject, ItemsEndPoints, 0.7f, iTween.EaseType.linear);
			ScaleAction (CurrentItem.gameObject, 0.7f, 1f, iTween.EaseType.easeInOutQuad);
			
			yield return new WaitForSeconds (0.8f);
			
			// After 0.8 s, itemImage shows the selected tap, CurrentItem collapses to zero scale,
			// and the OK button appears; a tap clicked during the animation still updates
			// selectedtap and CurrentItem's sprite, but its own fly-in is skipped.
			ReplaceImage.sprite = Resources.Load<Sprite> (GameManager.instance.selectedtap.getInGameImageName ());
			ReplaceImage.SetNativeSize ();
			ReplaceImage.gameObject.SetActive (true);
			CurrentItem.transform.localScale = Vector3.zero;
			oKButton.SetActive (true);
			buttonFlag = true;
		}
	}

	public void onClickTapSelectedButton ()
	{
		SoundManager.instance.PlayButtonClickSound ();
		oKButton.SetActive (false);
		// The tap grid leaves and the well-done screen follows 1 s later.
		MoveAction (tapGrid, pipeGridStartPoint, 1f, iTween.EaseType.easeInBack);
		Invoke ("AppearWeldoneScreen", 1f);

	}



	//common for  cleanBasinDirt and gutterOpener

	public void nailToolBeginDrag ()
	{

	}



	public void nailToolEndDrag ()
	{
		// Pausing stops the hammer's shake tween while it is not being dragged.
		iTween.Pause (nailTool);
	}

	public void onCollisionofNailTool ()
	{
		// If nailScaleFlag is false, each hit grows the nail by 0.4; for example, from scale 1 it
		// goes to 1.4, 1.8 and 2.2, so the third hit ends the stage and the nail moves aside.
		if (nailScaleFlag) {
			SoundManager.instance.playHammerSound ();
			iTween.Resume (nailTool);
			nailToolHand.SetActive (false);
			ShakeAction (nailTool, 0.1f, 4f, iTween.EaseType.easeInCubic, iTween.LoopType.pingPong);
			// In the shrinking pass, each hit removes 0.35; continuing from 2.2 the nail goes to
			// 1.85, 1.5, 1.15 and 0.8, so the fourth hit ends it and the tool leaves. The z scale
			// is set to 0 on every hit.
			basinNail.GetComponent<RectTransform> ().localScale = new Vector3 (basinNail.GetComponent<RectTransform> ().localScale.x - 0.35f, basinNail.GetComponent<RectTransform> ().localScale.y - 0.35f, 0);
			if (basinNail.GetComponent<RectTransform> ().localScale.x <= 1) {
				nailTool.GetComponent<ApplicatorListener> ().enabled = false;
				iTween.Pause (nailTool);
				Invoke ("nailToolGoesEndPoint", 0.5f);
				Invoke ("nailToolGoesOut", 1.5f);
			}
		} else {
			iTween.Resume (nailTool);
			// The growing pass uses a lighter shake (0.05) than the shrinking pass (0.1).
			ShakeAction (nailTool, 0.05f, 4f, iTween.EaseType.easeInCubic, iTween.LoopType.pingPong);
			basinNail.GetComponent<RectTransform> ().localScale = new Vector3 (basinNail.GetComponent<RectTransform> ().localScale.x + 0.4f, basinNail.GetComponent<RectTransform> ().localScale.y + 0.4f, 0);
			if (basinNail.GetComponent<RectTransform> ().localScale.x >= 2) {
				nailTool.GetComponent<ApplicatorListener> ().enabled = false;
				iTween.Pause (nailTool);
				Invoke ("nailToolGoesEndPoint", 0.5f);
				Invoke ("nailEndPoints", 1f);
			}
		}

	}

	public void onCollisionOfCleanBasinCap ()
	{
		SoundManager.instance.playCollisionSound ();
		// The cap's hint hand hides, and the nail's hint starts 1 s later.
		basinCapHand.SetActive (false);
		Invoke ("nailBasinHandActive", 1f);
	}

	public void onCollisionOfNails ()
	{	
SoundManager.instance.playCollisionSound ();
		nailBasinHand.SetActive (false);
		// The nail stops taking drags, slides back to its original point, and the hammer's hint
		// appears 1 s later.
		basinNail.GetComponent<ApplicatorListener> ().enabled = false;
		MoveAction (basinNail, basinNailOriginalPoint, 0.5f, iTween.EaseType.linear);
		Invoke ("nailToolHandAppear", 1f);
	}


	public void onClickBasinDirtButton ()
	{
		// The hint hand and the button both hide, and the cleaning popup opens 0.5 s later.
		basinDirtHand.SetActive (false);
		basinDirtButton.SetActive (false);
		Invoke ("OpenDirtPopUp", 0.5f);
	}

	public void onCollisionWithTaps ()
	{
		SoundManager.instance.playCollisionSound ();
		// The tap grid slides in 1 s after the new tap lands.
		tapHand.SetActive (false);
		Invoke ("tapGridComesInn", 1f);
	}

	//comode

	public void onClickDamgedComode ()
	{
		SoundManager.instance.playLevelStartSound ();
		commodeButton.SetActive (false);
		makingButtonFalse ();
		MoveAction (mainBackGround, comodeZoomEndPoint, 1.5f, iTween.EaseType.linear);
		ScaleAction (mainBackGround, 1.7f, 1.5f, iTween.EaseType.linear);
		Invoke ("playComodeScene", 1.8f);
	}


	public void playComodeScene ()
	{
		mainBackGround.GetComponent<RectTransform> ().position = new Vector3 (0, 0, 0);
		mainBackGround.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		commodeButton.GetComponent<Button> ().enabled = false;
		deactivateParticles ();
		comodeScene.SetActive (true);
		startingComodeRepairingScene ();
	}

	public void onClickComodeGerms ()
	{
		openGermsPopUp ();
	}

	public void germKillingDown (int tag)
	{
		SoundManager.instance.playKillingGermsSound ();
		// Tags 1 to 5 map to insects[0] to insects[4]; a repeated tag is ignored through its flag,
		// so killingCounter counts only distinct kills, though the sound plays on every call.
		if (tag == 1 && insect1 != 1) {
			killingCounter++;
			Destroy (insects [0]);
			insect1 = 1;
		}
		if (tag == 2 && insect2 != 1) {
			killingCounter++;
			Destroy (insects [1]);
			insect2 = 1;
		}
		if (tag == 3 && insect3 != 1) {
			killingCounter++;
			insect3 = 1;
			Destroy (insects [2]);
		}
		if (tag == 4 && insect4 != 1) {
			killingCounter++;
			insect4 = 1;
			Destroy (insects [3]);
		}
		if (tag == 5 && insect5 != 1) {
			killingCounter++;
			insect5 = 1;
			Destroy (insects [4]);
		}
		// When all five insects are dead, the five germs and their buttons are hidden and the
		// popup closes 1 s later.
		if (killingCounter >= 5) {
			for (int i = 0; i < 5; i++) {
				germs [i].SetActive (false);
				germsButton [i].SetActive (false);
			}
			Invoke ("closeGermsPopUp", 1f);
		}
	}

	public void onCollisionGutterOpener ()
	{
		SoundManager.instance.playCollisionSound ();
		// The opener stops being draggable, snaps to its end point and tilts to 35 degrees, and a
		// hint shows where to click.
		gutterOpener.GetComponent<ApplicatorListener> ().enabled = false;
		MoveAction (gutterOpener, gutterOpenerEndPoint, 0.5f, iTween.EaseType.linear);
		gutterOpener.GetComponent<RectTransform> ().eulerAngles = new Vector3 (0, 0, 35);
		gutterOpenerHand.SetActive (true);

	}

	public void onClickGutterOpener ()
	{
		SoundManager.instance.playCollisionSound ();
		gutterOpenerHand.SetActive (false);
		iTween.Resume (gutterOpener);
		// Each click pumps the opener ping-pong toward gooseEndPoint every 0.3 s, with its button
		// disabled, until stopOpenerMovement runs 2 s later.
		gutterOpener.GetComponent<Image> ().sprite = openerSprite [1];
		gutterOpener.GetComponent<Button> ().enabled = false;
		MoveActionLoop (gutterOpener, gooseEndPoint, 0.3f, iTween.EaseType.linear, iTween.LoopType.pingPong);
		Invoke ("stopOpenerMovement", 2);
	}

	public void stopOpenerMovement ()
	{
		iTween.Pause (gutterOpener);
		// Each pump round adds one; after the third, the opener stops taking clicks, stands
		// upright, the ActionManager on the water is enabled, and the opener returns 1 s later.
		openerCounter++;
		gutterOpener.GetComponent<Button> ().enabled = true;
		gutterOpener.GetComponent<Image> ().sprite = openerSprite [0];
		if (openerCounter >= 3) {
			gutterOpener.gameObject.GetComponent<Button> ().enabled = false;
			gutterWater.GetComponent<ActionManager> ().enabled = true;
			gutterOpener.GetComponent<RectTransform> ().eulerAngles = new Vector3 (0, 0, 0);
			SoundManager.instance.playComodeSound ();
			Invoke ("openerGoesEndPoint", 1f);
		}
	}

	public void dirtCleanerBeginDrag ()
	{
		if (dirtCleanerFlag) {
			dirtCleanerFlag = false;
		}
	}

	public void onCollisionWithDirtCleaner ()
	{
		SoundManager.instance.playDusterBubblesSound ();
		ColorDecreses (coverDirt);
		// A hit adds 0.01 to powerValue, so about 100 hits finish this stage, while the cover
		// dirt's alpha reaches 0 after about 40 hits.
		powerValue = powerValue + 0.01f;
		if (powerValue >= 1f) {
			coverDirtHand.SetActive (false);
			coverDirt.gameObject.SetActive (false);
			dirtCleaner.GetComponent<ApplicatorListener> ().enabled = false;
			Invoke ("dirtCleanerStartsPosition", 0.5f);
		}
	}

	public void onClickHifFive ()
	{
		SoundManager.instance.playHighFiveSound ();
		// The right arm comes back, all the pointing particles go off, and the congratulation
		// screen opens 0.1 s later.
		highFive.SetActive (false);
		rightArm.SetActive (true);
		deactivateParticles ();
		Invoke ("appearCongratulationScreen", 0.1f);
	}

	public void onClickCongratulationButton ()
	{
		SoundManager.instance.PlayButtonClickSound ();
		SoundManager.instance.playClappingVoice (false);
		// The stored level selection value is only ever raised to 3 here, never lowered.
		if (PlayerPrefs.GetInt ("levelselection") < 3) {
			PlayerPrefs.SetInt ("levelselection", 3);
		}
		NavigationManager.instance.ReplaceScene (GameScene.SELECTION);

	}
}

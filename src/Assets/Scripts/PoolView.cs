/*
 * Runs a timed pool-cleaning sequence. The character tweens in and the grid slides in. Then four
 * tool stages run in turn: the paint brush fades two walls, the sweeper fades two water patches,
 * the dirt hanger carries items to a dustbin five times, and the sponge fades two dirt patches.
 * After that the grid leaves, the pipe pulses until pressed, water fills, and a high five leads to
 * a congratulation screen. Each stage ends by disabling its tool and, through delayed Invoke
 * calls, enabling the next tool's ApplicatorListener and ActionManager. The public handlers are
 * driven by outside drag and collision events and branch on GameManager.instance.currentItemName.
 * The fields counter, beginDragFlag, onceflag and waterFlag keep repeated events from re-running a
 * step.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI; 

public class PoolView : MonoBehaviour {
	/// <summary>
	/// Number of items the dirt hanger has dropped into the dustbin; the fifth drop ends the hanger
	/// stage.
	/// </summary>
	int counter;
	/// <summary>
	/// Becomes true once the pipe starts pulsing; pipePointerDown clears it, so only the first
	/// press after activation starts the water.
	/// </summary>
	bool waterFlag;
	public GameObject character;
	public GameObject rightArm;
	public GameObject highFive;
	public RectTransform characterEndPoint;
	public CharacterAnimation characterAnimation;

	public GameObject progressBar;
	public Image powerBar;
	public RectTransform progressBarStartPoint;
	public RectTransform progressBarEndPoint;

	public GameObject grid;
	public RectTransform gridStartPoint;
	public RectTransform gridEndPoint;

	public GameObject wall1Arrow;
	public GameObject wall2Arrow;
	public Image brokenLeftWall;
	public Image brokenRightWall;
	public GameObject paintBrush;
	public RectTransform paintBrushStartPoint;

	public GameObject sweeperBrush;
	public RectTransform sweeperBrushEndPoint;
	public GameObject water1Arrow;
	public GameObject water2Arrow;
	public Image waterPatch1;
	public Image waterPatch2;

	public GameObject dirtHanger;
	/// <summary>
	/// Element 1 is the sprite shown once the hanger has touched anything, so the array needs at
	/// least two entries.
	/// </summary>
	public Sprite[] dirtHangers;
	public RectTransform dirtHangerStartPoint;

	public GameObject newsArrow;
	public GameObject canArrow;
	public GameObject bottleArrow;
	public GameObject bagArrow;
	public GameObject boxArrow;
	public GameObject dustbinArrow;
	public GameObject newsPaper;
	public GameObject can;
	public GameObject bottle;
	public GameObject bag;
	public GameObject box;
	public GameObject dustBin;
	public RectTransform dustbinStartPoint;
	public RectTransform dustbinEndPoint;
	/// <summary>
	/// Element 0 is the idle bin sprite and element 1 the sprite shown while an item is being
	/// carried; both indices are read.
	/// </summary>
	public Sprite[] dustbinSprites;
	public GameObject dustParticles;
	public GameObject particlePosition;

	public GameObject spunch;
	public RectTransform spunchStartPoint;
	public GameObject dirt1Arrow;
	public GameObject dirt2Arrow;
	public Image poolDirt1;
	public Image poolDirt2;

	public GameObject waterPipe;
	public GameObject waterLayer;
	public RectTransform waterLayerEndPoint;
	public RectTransform waterPipeStartPoint;

	public GameObject congratulationScreen;
	public GameObject paintBrushTick;
	public GameObject sweeperTick;
	public GameObject dirtHangerTick;
	public GameObject foamTick;
	public GameObject poolAboveLayer;

	/// <summary>
	/// Lets a dustbin collision count only once per trip; it is cleared on a counted drop and set
	/// again by dirtToolMovingBack a second later.
	/// </summary>
	bool onceflag = true;
	/// <summary>
	/// While false, dirtHangerBeginDrag does nothing, so a carried item can't re-arm the other
	/// items mid-trip.
	/// </summary>
	bool beginDragFlag = true;

	// Use this for initialization
	void Start () {
		// Timeline from here: the walk tween and characterMovementStop both run for 3 s, the walk
		// sound plays at 1.5 s, and the grid arrives at 5 s.
		SetViewContents ();
	}
	// Update is called once per frame
	void Update () {
		 
	}

	void SetViewContents(){
		CharacterMovement ();
		// Invoke looks methods up by their string name, so renaming any target in this class
		// without updating its string silently breaks the chain.
		Invoke ("characterMovementSound", 1.5f);

	}

	/// <summary>
	/// z scale is forced to 0, so the scaled object ends up flat in depth; this only suits flat UI.
	/// </summary>
	void ScaleAction(GameObject obj, float ScaleFactor, float time, iTween.EaseType type){
		Hashtable _hash = new Hashtable ();
		_hash.Add ("scale", new Vector3 (ScaleFactor, ScaleFactor, 0f));
		_hash.Add ("time", time);
		_hash.Add ("easetype", type);
		iTween.ScaleTo(obj,_hash);
	}

	/// <summary>
	/// Tweens only to the target's world x and y; the object's own z is left as it is.
	/// </summary>
	void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType){
		Hashtable _hash = new Hashtable ();
		_hash.Add ("x", pos.transform.position.x);
		_hash.Add ("y", pos.transform.position.y);
		_hash.Add ("time", time);
		_hash.Add ("easetype", actionType);
		iTween.MoveTo (obj, _hash);
	}

	void MoveActionLoop(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType, iTween.LoopType loopType){
		Hashtable _hash = new Hashtable ();
		_hash.Add ("x", pos.transform.position.x);
		_hash.Add ("y", pos.transform.position.y);
		_hash.Add ("time", time);
		_hash.Add ("easetype", actionType);
		_hash.Add ("looptype", loopType);
		iTween.MoveTo (obj, _hash);
	}
	void ScaleActionLoop(GameObject obj, float scaleval, float time, iTween.EaseType actionType, iTween.LoopType loopType){
		Hashtable _hash = new Hashtable ();
		_hash.Add ("scale", new Vector3(scaleval,scaleval,0f));
		_hash.Add ("time", time);
		_hash.Add ("easetype", actionType);
		_hash.Add ("looptype", loopType);
		iTween.ScaleTo (obj, _hash);
	}

	void RotateAction (GameObject obj, float rotationAmout, float time, iTween.EaseType actionType) {
		Hashtable _hash = new Hashtable ();
		_hash.Add ("z", rotationAmout);
		_hash.Add ("time", time);
		_hash.Add ("easetype", actionType);
		iTween.RotateTo (obj, _hash);
	}

	void RotateActionLoop (GameObject obj, float rotationAmout, float time, iTween.EaseType actionType, iTween.LoopType loopType) {
		Hashtable _hash = new Hashtable ();
		_hash.Add ("z", rotationAmout);
		_hash.Add ("time", time);
		_hash.Add ("easetype", actionType);
		_hash.Add ("looptype", loopType);
		iTween.RotateTo (obj, _hash);
	}

	void progressBarInn(){
		powerBar.fillAmount = 0f;
		MoveAction(progressBar, progressBarEndPoint, 0.5f, iTween.EaseType.easeInOutBack);
	}

	void progressBarOut(){
		MoveAction(progressBar, progressBarStartPoint, 0.5f, iTween.EaseType.easeInOutBack);
	}

	void characterMovementSound(){
		SoundManager.instance.playCharacterComesSound ();
	}

	void CharacterMovement(){
		character.SetActive (true);
		// LoopType.none makes this a single 3 s linear move, matching the 3 s delay of
		// characterMovementStop below.
		MoveActionLoop (character,characterEndPoint,3f,iTween.EaseType.linear,iTween.LoopType.none);
		Invoke ("characterMovementStop", 3f);
	}

	void characterMovementStop(){
		characterAnimation.StopCharacterWalking ();
		Invoke ("moveGidInn", 2f);
	}

	void characterArmMovementStop(){
		characterAnimation.stopArmMovement ();
	}

	void moveGidInn(){
		SoundManager.instance.playPopUPSound ();
		MoveAction (grid, gridEndPoint, 1f, iTween.EaseType.linear);
	}

	/// <summary>
	/// Subtracts val from alpha only while it is still positive, so alpha can end slightly below
	/// zero, e.g. 0.01 - 0.02 gives -0.01. The callers therefore test for &lt;= 0 rather than == 0.
	/// With a step of 0.02, an image at full alpha needs about 50 calls to clear.
	/// </summary>
	void ColorDecreses(Image img ,float val){
		if (img.color.a > 0) {
			img.color = new Vector4(img.color.r, img.color.g,img.color.b, img.color.a - val);
		}
	}

	/// <summary>
	/// Restores full alpha without touching the colour channels.
	/// </summary>
	void ColorIncreases(Image img ){
		img.color = new Vector4(img.color.r, img.color.g,img.color.b, 1f);
	}

	void sweeperBrushListenerOn(){
		// The previous tool's collider is turned off before the next tool's components are
		// switched on, so only one tool can register hits.
		paintBrush.GetComponent<Collider2D> ().enabled = false;
		sweeperBrush.GetComponent<ApplicatorListener> ().enabled = true;
		sweeperBrush.GetComponent<ActionManager> ().enabled = true;
	}

	void dirtHangerListenerOn(){
		sweeperBrush.GetComponent<Collider2D> ().enabled = false;
		dirtHanger.GetComponent<ApplicatorListener> ().enabled = true;
		dirtHanger.GetComponent<ActionManager> ().enabled = true;
	}

	void dustbinComes(){
		SoundManager.instance.playPopUPSound ();
		MoveAction (dustBin, dustbinEndPoint, 1f, iTween.EaseType.linear);
	}

	/// <summary>
	/// Returns the hanger after a counted drop that was not the last one. It restores the idle bin
	/// sprite and re-arms the begin-drag and once flags, so the next item can be picked.
	/// </summary>
	void dirtToolMovingBack(){
		SoundManager.instance.playToolGoesSound ();
		sweeperTick.SetActive (true);
		// This also turns on sweeperTick.
		dustBin.GetComponent<Image> ().sprite = dustbinSprites [0];
		beginDragFlag = true;
		dirtHanger.GetComponent<ApplicatorListener> ().enabled=true;
		onceflag = true;
	}

	/// <summary>
	/// Runs after the fifth drop. It disables the hanger for good and slides the bin back. A second
	/// later it enables both dirt patches and the sponge.
	/// </summary>
	void dustbinMovingBack(){
		SoundManager.instance.playPopoutSound ();
		dirtHangerTick.SetActive (true);
		dirtHanger.GetComponent<Collider2D> ().enabled = false;
		dirtHanger.GetComponent<ApplicatorListener> ().enabled = false;
		MoveAction (dustBin, dustbinStartPoint, 1f, iTween.EaseType.easeInBack);
		Invoke ("spunchListenerOn", 1f);
	}

	void spunchListenerOn(){
		poolDirt1.gameObject.GetComponent<Collider2D> ().enabled = true;
		poolDirt2.gameObject.GetComponent<Collider2D> ().enabled = true;
		spunch.GetComponent<Collider2D> ().enabled = true;
		spunch.GetComponent<ApplicatorListener> ().enabled = true;
		spunch.GetComponent<ActionManager> ().enabled = true;
	}

	/// <summary>
	/// The sponge is already tweening home from onCollisionfoamWithDirt; this hides its first child
	/// and ticks the stage. One second later it hands off to gridMovingBack.
	/// </summary>
	void foamMovingBack(){
		SoundManager.instance.playToolGoesSound ();
		spunch.GetComponent<ApplicatorListener> ().enabled = false;
		foamTick.SetActive (true);
		spunch.transform.GetChild (0).gameObject.SetActive (false);
		MoveAction (spunch,spunchStartPoint, 1f, iTween.EaseType.easeInBack);
        Invoke ("gridMovingBack", 1f);
	}

	void gridMovingBack(){
		SoundManager.instance.playPopoutSound ();
		MoveAction (grid, gridStartPoint, 1f, iTween.EaseType.easeInBack);
        Invoke ("waterPipeActive", 1f);
	}

	void waterPipeActive(){
		// Arms pipePointerDown and starts a 1.1x ping-pong pulse that keeps running until a press
		// pauses it.
		waterFlag = true;
		ScaleActionLoop (waterPipe, 1.1f, 1f, iTween.EaseType.linear, iTween.LoopType.pingPong);
	}

	void fillingWater(){
		SoundManager.instance.playFillingWaterVoice (true);
		waterLayer.SetActive (true);
		// Alpha is reset to 1 before the layer tweens up over 4 s.
		ColorIncreases (waterLayer.GetComponent<Image> ());
		MoveAction (waterLayer, waterLayerEndPoint, 4f, iTween.EaseType.linear);
		// The 4.2 s delay lets the 4 s rise finish before the water sound stops.
		Invoke ("waterOff", 4.2f);
	}

	void waterOff(){
		SoundManager.instance.playFillingWaterVoice (false);
		// Undoes pipePointerDown: both children are hidden and the pipe's own image comes back.
		waterPipe.transform.GetChild (1).gameObject.SetActive (false);
		waterPipe.transform.GetChild (0).gameObject.SetActive (false);
		waterPipe.GetComponent<Image> ().enabled = true;
		Invoke ("movingPipeOut", 1f);
	}

	void movingPipeOut(){
		SoundManager.instance.playToolGoesSound ();
		MoveAction (waterPipe, waterPipeStartPoint, 1f, iTween.EaseType.easeInBack);
		Invoke ("appearHighFive", 2f);
	}

	void appearHighFive(){
		// Hides the overlay and the right arm so that the highFive object is shown in their place
		// until it is clicked.
		poolAboveLayer.SetActive (false);
		rightArm.SetActive (false);
		highFive.SetActive (true);
	}

	void appearCongratulationScreen(){
		SoundManager.instance.playClappingVoice (true);
		congratulationScreen.SetActive (true);
	}

	public void brushBeginDrag(){
		// Pauses any iTween on the brush, such as its return tween, so the tween doesn't move it
		// against the drag.
		iTween.Pause (paintBrush);
		wall1Arrow.SetActive (true);
		wall2Arrow.SetActive (true);
	}

	public void brushEndDrag(){
		wall1Arrow.SetActive (false);
		wall2Arrow.SetActive (false);
	}

	/// <summary>
	/// Called once per brush contact. Each call fades the named wall by 0.02 alpha, about 50
	/// contacts from full alpha. When a wall reaches zero, the activeSelf test lets its sound,
	/// particle and deactivation happen only once, because the object is then inactive. The
	/// stage-end block appears in both branches and runs when both walls are at zero, whichever
	/// wall was touched last.
	/// </summary>
	public void onCollisionWithPaintBrush(){
		if (GameManager.instance.currentItemName == "brokenleftwall") {
			ColorDecreses (brokenLeftWall, 0.02f);
			if (brokenLeftWall.color.a <= 0f && brokenLeftWall.gameObject.activeSelf) {
					SoundManager.instance.playSelectionSound ();
					wall1Arrow.SetActive (false);
					ParticleManger.instance.showSelectionParticle (brokenLeftWall.gameObject);
					brokenLeftWall.gameObject.SetActive (false);
				}
			if (brokenLeftWall.color.a <= 0f) {
				if (brokenRightWall.color.a <= 0f) {
					SoundManager.instance.playToolGoesSound ();
					paintBrushTick.SetActive (true);
					paintBrush.GetComponent<ApplicatorListener> ().enabled = false;
					// The brush is sent home and ticked. Its listener is off, and after 1 s the
					// sweeper takes over through sweeperBrushListenerOn.
					MoveAction (paintBrush, paintBrushStartPoint, 1f, iTween.EaseType.easeInBack);
					wall1Arrow.SetActive (false);
					wall2Arrow.SetActive (false);
					Invoke ("sweeperBrushListenerOn", 1f);
				}
			}
		}

		if (GameManager.instance.currentItemName == "brokenrightwall") {
			ColorDecreses (brokenRightWall, 0.02f);
			if (brokenRightWall.color.a <= 0f && brokenRightWall.gameObject.activeSelf) {
					SoundManager.instance.playSelectionSound ();
					wall2Arrow.SetActive (false);
					ParticleManger.instance.showSelectionParticle (brokenRightWall.gameObject);
					brokenRightWall.gameObject.SetActive (false);
				}
			if (brokenLeftWall.color.a <= 0f) {
				if (brokenRightWall.color.a <= 0f) {
					SoundManager.instance.playToolGoesSound ();
					paintBrushTick.SetActive (true);
					paintBrush.GetComponent<ApplicatorListener> ().enabled = false;
					MoveAction (paintBrush, paintBrushStartPoint, 1f, iTween.EaseType.easeInBack);
					wall1Arrow.SetActive (false);
					wall2Arrow.SetActive (false);
					Invoke ("sweeperBrushListenerOn", 1f);
				}
			}
		}
	}

	public void sweeperBrushBeginDrag(){
		iTween.Pause (sweeperBrush);
		water1Arrow.SetActive (true);
		water2Arrow.SetActive (true);
	}

	public void sweeperBrushEndDrag(){
		water1Arrow.SetActive (false);
		water2Arrow.SetActive (false);
	}

	/// <summary>
	/// Same pattern as the wall branch in onCollisionWithPaintBrush, with a step of 0.025, so about
	/// 40 contacts clear a patch at full alpha. When both patches are at zero the sweeper tweens to
	/// its end point, and dirtHangerListenerOn runs 1 s later.
	/// </summary>
	public void onCollisionWithSweeperBrush(){
		if (GameManager.instance.currentItemName == "waterpatch1") {
			ColorDecreses (waterPatch1, 0.025f);
			if (waterPatch1.color.a <= 0f && waterPatch1.gameObject.activeSelf) {
					SoundManager.instance.playSelectionSound ();
					water1Arrow.SetActive (false);
					ParticleManger.instance.showSelectionParticle (waterPatch1.gameObject);
					waterPatch1.gameObject.SetActive (false);
				}
			if (waterPatch1.color.a <= 0f) {
				if (waterPatch2.color.a <= 0f) {
					sweeperBrush.GetComponent<ApplicatorListener> ().enabled = false;
					sweeperTick.SetActive (true);
					MoveAction (sweeperBrush,sweeperBrushEndPoint,1f,iTween.EaseType.easeInBack);
					SoundManager.instance.playToolGoesSound ();
					water1Arrow.SetActive (false);
					water2Arrow.SetActive (false);
					Invoke ("dirtHangerListenerOn", 1f);
				}
			}
		}
		if (GameManager.instance.currentItemName == "waterpatch2") {
			ColorDecreses (waterPatch2, 0.025f);
			if (waterPatch2.color.a <= 0f && waterPatch2.gameObject.activeSelf) {
					SoundManager.instance.playSelectionSound ();
					water2Arrow.SetActive (false);
					ParticleManger.instance.showSelectionParticle (waterPatch2.gameObject);
					waterPatch2.gameObject.SetActive (false);
				}
			if (waterPatch1.color.a <= 0f) {
				if (waterPatch2.color.a <= 0f) {
					sweeperBrush.GetComponent<ApplicatorListener> ().enabled = false;
					SoundManager.instance.playToolGoesSound ();
					sweeperTick.SetActive (true);
					MoveAction (sweeperBrush,sweeperBrushEndPoint,1f,iTween.EaseType.easeInBack);
					water1Arrow.SetActive (false);
					water2Arrow.SetActive (false);
					Invoke ("dirtHangerListenerOn", 1f);
				}
			}
		}
	}

	/// <summary>
	/// On each new grab, shows an arrow and enables the collider only for items that are still
	/// active, so items already cleared elsewhere are skipped.
	/// </summary>
	public void dirtHangerBeginDrag(){
		if (beginDragFlag) {
			iTween.Pause (dirtHanger);
			dirtHanger.GetComponent<Collider2D> ().enabled = true;
			if (box.activeSelf) {
				boxArrow.SetActive (true);
				box.GetComponent<Collider2D> ().enabled = true;
			}
			if (can.activeSelf) {
				canArrow.SetActive (true);
				can.GetComponent<Collider2D> ().enabled = true;
			}
			if (bag.activeSelf) {
				bagArrow.SetActive (true);
				bag.GetComponent<Collider2D> ().enabled = true;

			}
			if (bottle.activeSelf) {
				bottleArrow.SetActive (true);
				bottle.GetComponent<Collider2D> ().enabled = true;

			}
			if (newsPaper.activeSelf) {
				newsArrow.SetActive (true);
				newsPaper.GetComponent<Collider2D> ().enabled = true;
			}
		}
	}

	/// <summary>
	/// Called on every hanger contact, including the bin, so dustbinComes and the sprite swap also
	/// repeat on the bin hit, moving the bin to the same end point.
	/// </summary>
	public void checkCollisionOfDirtHanger(){
		dustbinComes ();
		SoundManager.instance.playCollisionSound ();
		dirtHanger.GetComponent<Image> ().sprite = dirtHangers [1];
		// In each item branch the dustbin becomes hittable, further grabs are blocked, all item
		// arrows are hidden and the bin is highlighted. Every other item's collider is turned off.
		// The named item keeps its collider, so no other item registers while this one is carried.
		if (GameManager.instance.currentItemName == "news") {
			dustBin.GetComponent<Collider2D> ().enabled = true;
			beginDragFlag = false;
			boxArrow.SetActive (false);
			canArrow.SetActive (false);
			bagArrow.SetActive (false);
			bottleArrow.SetActive (false);
			newsArrow.SetActive (false);
			dustBin.GetComponent<Image> ().sprite = dustbinSprites [1];
			dustbinArrow.SetActive (true);
			if (box.activeSelf) {
				box.GetComponent<Collider2D> ().enabled = false;
			}
			if (can.activeSelf) {
				can.GetComponent<Collider2D> ().enabled = false;
			}
			if (bag.activeSelf) {
				bag.GetComponent<Collider2D> ().enabled = false;
			}
			if (bottle.activeSelf) {
				bottle.GetComponent<Collider2D> ().enabled = false;
			}
		}
		if (GameManager.instance.currentItemName == "box") {
			dustBin.GetComponent<Collider2D> ().enabled = true;
			beginDragFlag = false;
			boxArrow.SetActive (false);
			canArrow.SetActive (false);
			bagArrow.SetActive (false);
			bottleArrow.SetActive (false);
			newsArrow.SetActive (false);
			dustBin.GetComponent<Image> ().sprite = dustbinSprites [1];
			dustbinArrow.SetActive (true);
			if (can.activeSelf) {
				can.GetComponent<Collider2D> ().enabled = false;
			}
			if (bag.activeSelf) {
				bag.GetComponent<Collider2D> ().enabled = false;
			}
			if (bottle.activeSelf) {
				bottle.GetComponent<Collider2D> ().enabled = false;
			}
			if (newsPaper.activeSelf) {
				newsPaper.GetComponent<Collider2D> ().enabled = false;
			}
		}
		if (GameManager.instance.currentItemName == "bottledirt") {
			dustBin.GetComponent<Collider2D> ().enabled = true;
			beginDragFlag = false;
			boxArrow.SetActive (false);
			canArrow.SetActive (false);
			bagArrow.SetActive (false);
			bottleArrow.SetActive (false);
			newsArrow.SetActive (false);
			dustBin.GetComponent<Image> ().sprite = dustbinSprites [1];
			dustbinArrow.SetActive (true);
			if (box.activeSelf) {
				box.GetComponent<Collider2D> ().enabled = false;
			}
			if (can.activeSelf) {
				can.GetComponent<Collider2D> ().enabled = false;
			}
			if (bag.activeSelf) {
				bag.GetComponent<Collider2D> ().enabled = false;
			}
			if (newsPaper.activeSelf) {
				newsPaper.GetComponent<Collider2D> ().enabled = false;
			}
		}
		if (GameManager.instance.currentItemName == "bag") {
			dustBin.GetComponent<Collider2D> ().enabled = true;
			beginDragFlag = false;
			boxArrow.SetActive (false);
			canArrow.SetActive (false);
			bagArrow.SetActive (false);
			bottleArrow.SetActive (false);
			newsArrow.SetActive (false);
			dustBin.GetComponent<Image> ().sprite = dustbinSprites [1];
			dustbinArrow.SetActive (true);
			if (box.activeSelf) {
				box.GetComponent<Collider2D> ().enabled = false;
			}
			if (can.activeSelf) {
				can.GetComponent<Collider2D> ().enabled = false;
			}
			if (bottle.activeSelf) {
				bottle.GetComponent<Collider2D> ().enabled = false;
			}
			if (newsPaper.activeSelf) {
				newsPaper.GetComponent<Collider2D> ().enabled = false;
			}
		}
		if (GameManager.instance.currentItemName == "can") {
			dustBin.GetComponent<Collider2D> ().enabled = true;
			beginDragFlag = false;
			boxArrow.SetActive (false);
			canArrow.SetActive (false);
			bagArrow.SetActive (false);
			bottleArrow.SetActive (false);
			newsArrow.SetActive (false);
			dustbinArrow.SetActive (true);
			 dustBin.GetComponent<Image> ().sprite = dustbinSprites [1];
			if (box.activeSelf) {
				box.GetComponent<Collider2D> ().enabled = false;
			}
			if (bag.activeSelf) {
				bag.GetComponent<Collider2D> ().enabled = false;
			}
			if (bottle.activeSelf) {
				bottle.GetComponent<Collider2D> ().enabled = false;
			}
			if (newsPaper.activeSelf) {
				newsPaper.GetComponent<Collider2D> ().enabled = false;
			}
		}

		// onceflag blocks repeats while the hanger is still over the bin. The bin collider is also
		// disabled, so the drop counts once.
		if (GameManager.instance.currentItemName == "dustbin" && onceflag) {
			dustBin.GetComponent<Collider2D> ().enabled = false;
			dustbinArrow.SetActive (false);
			Instantiate (dustParticles, particlePosition.transform.position, Quaternion.identity);
			dirtHanger.GetComponent<ApplicatorListener> ().enabled = false;
			MoveAction (dirtHanger, dirtHangerStartPoint, 1f, iTween.EaseType.linear);
			print ("value" + (counter += 1));
			// Drops 1 to 4 invoke dirtToolMovingBack and clear onceflag. The fifth drop (counter
			// 5) invokes dustbinMovingBack and leaves the flag set, since the hanger is finished.
			if (counter >= 5 ) {
				dirtHanger.GetComponent<ApplicatorListener> ().enabled = false;
				Invoke ("dustbinMovingBack", 1f);
			} else {
				onceflag = false;
				Invoke ("dirtToolMovingBack", 1f);
			}
		}
	}

	/// <summary>
	/// The sponge's first child is shown only while it is dragged and hidden again in foamEndDrag
	/// and foamMovingBack.
	/// </summary>
	public void foamBegingDrag(){
		iTween.Pause (spunch);
		dirt1Arrow.SetActive (true);
		dirt2Arrow.SetActive (true);
		spunch.transform.GetChild (0).gameObject.SetActive (true);
	}

	public void foamEndDrag(){
		dirt1Arrow.SetActive (false);
		dirt2Arrow.SetActive (false);
		spunch.transform.GetChild (0).gameObject.SetActive (false);
	}

	/// <summary>
	/// The bubble sound plays on every contact, even one that fades nothing. Each dirt patch fades
	/// by 0.02 per hit as on the walls. Once both are at zero, the sponge is sent home here, and
	/// foamMovingBack follows 1 s later to tick the stage and move the grid on.
	/// </summary>
	public void onCollisionfoamWithDirt(){
		SoundManager.instance.playDusterBubblesSound ();
		if (GameManager.instance.currentItemName == "pooldirt1") {
			ColorDecreses (poolDirt1, 0.02f);
			if (poolDirt1.color.a <= 0f && poolDirt1.gameObject.activeSelf) {
					SoundManager.instance.playSelectionSound ();
					dirt1Arrow.SetActive (false);
					ParticleManger.instance.showSelectionParticle (poolDirt1.gameObject);
					poolDirt1.gameObject.SetActive (false);
				}
			if (poolDirt1.color.a <= 0f) {
				if (poolDirt2.color.a <= 0f) {
					spunch.GetComponent<ApplicatorListener> ().enabled = false;
					SoundManager.instance.playToolGoesSound ();
					MoveAction (spunch, spunchStartPoint, 1f, iTween.EaseType.easeInBack);
					dirt1Arrow.SetActive (false);
					dirt2Arrow.SetActive (false);
					Invoke ("foamMovingBack", 1f);
				}
			}
		}
		if (GameManager.instance.currentItemName == "pooldirt2") {
			ColorDecreses (poolDirt2, 0.02f);
			if (poolDirt2.color.a <= 0f && poolDirt2.gameObject.activeSelf) {
					SoundManager.instance.playSelectionSound ();
					dirt2Arrow.SetActive (false);
					ParticleManger.instance.showSelectionParticle (poolDirt2.gameObject);
					poolDirt2.gameObject.SetActive (false);
				}
			if (poolDirt1.color.a <= 0f) {
				if (poolDirt2.color.a <= 0f) {
					SoundManager.instance.playToolGoesSound ();
					spunch.GetComponent<ApplicatorListener> ().enabled = false;
					MoveAction (spunch, spunchStartPoint, 1f, iTween.EaseType.easeInBack);
					dirt1Arrow.SetActive (false);
					dirt2Arrow.SetActive (false);
					Invoke ("foamMovingBack", 1f);
				}
			}
		}
	}

	public void pipePointerDown(){
		// waterFlag is cleared at once, so repeated presses during the 2 s wait before
		// fillingWater don't start it again.
		if (waterFlag) {
			SoundManager.instance.PlayButtonClickSound ();
			iTween.Pause (waterPipe);
			// The pipe's own image is hidden and its two children are shown; waterOff later
			// restores all three.
			waterPipe.GetComponent<Image> ().enabled = false;
			waterPipe.transform.GetChild (0).gameObject.SetActive (true);
			waterPipe.transform.GetChild (1).gameObject.SetActive (true);
			Invoke ("fillingWater", 2f);
			waterFlag = false;
		}
	}


	/// <summary>
	/// Restores the right arm in place of the high-five object. The congratulation screen appears
	/// 0.5 s later.
	/// </summary>
	public void onClickHighFive(){
		SoundManager.instance.playHighFiveSound ();
		highFive.SetActive (false);
		rightArm.SetActive (true);
		Invoke ("appearCongratulationScreen", 0.5f);
	}

	public void onClickCongratulationButton(){
		SoundManager.instance.PlayButtonClickSound ();
		// Stops the looping clap started by appearCongratulationScreen before swapping to the
		// selection scene.
		SoundManager.instance.playClappingVoice (false);
		NavigationManager.instance.ReplaceScene (GameScene.SELECTION);
	}
}

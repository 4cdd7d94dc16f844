/*
 * Runs a kitchen repair mini-game in a Unity UI scene. The player lights the room, watches a
 * character walk in, then picks one of three damaged objects (freezer, rack, chair) to repair,
 * each in its own sub-scene. Nearly every step is timed with MonoBehaviour.Invoke by method name
 * and animated through small iTween wrappers, so a method usually starts a tween and schedules the
 * next step. Drag tools report back through public onCollision callbacks, which read
 * GameManager.instance.itemsCounter and currentItemName; repair progress is shown as powerBar's
 * fill amount. Finishing a sub-scene shows a well-done screen, returns to the kitchen and marks
 * that object repaired, and after three completions a high-five and a congratulation screen lead
 * to the selection scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Steps are chained by string names passed to Invoke, which the compiler does not check, so
/// renaming any scheduled method silently breaks the chain that reaches it.
/// </summary>
public class KitchenView : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Starts the pulsing hint over the light and the endless ice blink; nothing else becomes
        // interactive until onPointerDownLight runs.
        SetViewContents();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Called only from the rack branch of afterCheckingDone, so the interstitial is requested
	/// after the rack repair is finished.
	/// </summary>
	private void ShowAd()
	{
		ShowCharboostMethods.instance.showCharboostInterstitial("Mid");
	}

	void SetViewContents()
	{
		lightPointingHand ();
        iceAppear ();
	}
    /// <summary>
    /// Builds an iTween hash that moves obj to the world x and y of pos over time seconds. z is
    /// left out, so the object keeps its own depth. With LoopType.none this behaves like
    /// MoveAction, with loop it jumps back and repeats, and with pingPong it swings between both
    /// ends.
    /// </summary>
    void MoveActionLoop(GameObject obj,RectTransform pos,float time ,iTween.EaseType actionType,iTween.LoopType loopType) {
        Hashtable moveObject = new Hashtable();
        moveObject.Add("x",pos.position.x);
        moveObject.Add("y", pos.position.y);
        moveObject.Add("time",time);
        moveObject.Add("easetype", actionType);
        moveObject.Add("looptype",loopType);
        iTween.MoveTo(obj,moveObject);
    }
    /// <summary>
    /// One-shot form of MoveActionLoop: no loop type is set, so the object stops at pos.
    /// </summary>
    void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType)
    {
		Hashtable moveObject = new Hashtable();
		moveObject.Add("x", pos.position.x);
		moveObject.Add("y", pos.position.y);
		moveObject.Add("time",time);
		moveObject.Add("easetype", actionType);
        iTween.MoveTo(obj,moveObject);
    }
    /// <summary>
    /// Scales obj uniformly in x and y to scaleval, with z set to 0 for flat UI objects. For
    /// example, scaleval 0.6 with pingPong makes the hint hand pulse between its current scale and
    /// 0.6 without end.
    /// </summary>
    void ScaleActionLoop(GameObject obj,float scaleval,float time,iTween.EaseType actionType,iTween.LoopType loopType)
    {
        Hashtable scaleObject = new Hashtable();
        scaleObject.Add("scale",new Vector3(scaleval,scaleval,0));
        scaleObject.Add("time", time);
        scaleObject.Add("easetype", actionType);
        scaleObject.Add("looptype", loopType);
		iTween.ScaleTo(obj, scaleObject);
    }
    /// <summary>
    /// Same as ScaleActionLoop without a loop type, so the tween runs once; scaleval 0 shrinks the
    /// object to nothing, as scaleToZero does with the chair pop-up.
    /// </summary>
    void ScaleAction(GameObject obj, float scaleval, float time, iTween.EaseType actionType)
    {
        Hashtable scaleObject = new Hashtable();
        scaleObject.Add("scale", new Vector3(scaleval, scaleval, 0));
        scaleObject.Add("time", time);
        scaleObject.Add("easetype", actionType);
        iTween.ScaleTo(obj, scaleObject);
    }
    /// <summary>
    /// Rotates to an absolute z angle in degrees rather than by an amount. Repeating it from the
    /// same angle shows no motion unless the rotation is reset first, as afterHittingHammer does.
    /// </summary>
    void RotateAction(GameObject obj, float rotationAmout, float time, iTween.EaseType actionType)
    {
        Hashtable rotateObject = new Hashtable();
        rotateObject.Add("z", rotationAmout);
        rotateObject.Add("time", time);
        rotateObject.Add("easetype", actionType);
        iTween.RotateTo(obj, rotateObject);
    }
	#region Progress Bar
	/// <summary>
	/// Set to 1 by afterCheckingDone when the freezer is finished; checkingActiveParticles reads it
	/// to keep the freezer marker on. The chair and rack fields below work the same way.
	/// </summary>
	int freezerRepair;
	int chairRepair;
	int rackRepair;
	/// <summary>
	/// Counts finished sub-scenes, one per return from a repair; at 3 afterCheckingDone schedules
	/// the high-five.
	/// </summary>
	int sceneCompletionCounter;
	#endregion
	#region Common

	public GameObject freezerButton;
	public GameObject rackButton;
	public GameObject chairButton;
	public RectTransform freezerZoomEndPoint;
	public RectTransform chairsZoomEndPoint;
	public RectTransform rackZoomEndPoint;

    public GameObject welldoneScreen;
    public GameObject congratulatinScreen;
    public GameObject mainBackGround;
    
    public GameObject rootParent;
    public GameObject darkness;
    public GameObject bulbLight;
    public GameObject character;
	public GameObject rightArm;
	public GameObject highFive;
    public RectTransform characterEndPoint;
    public CharacterAnimation characterAnimation;
    public GameObject lightingHand;
    public GameObject smashText;
    public GameObject snapText;
    public GameObject powText;
  

    public GameObject goodJob;
    public GameObject weldoneOkButton;
    public RectTransform goodJobEndPoint;
    public RectTransform okButtonEndPoint;
    public GameObject loadingScreen;

    public GameObject bg;

	
	#endregion
	#region Rack

	public GameObject rackScene;
	public GameObject rackPointingParticles;
    public GameObject rackBg;

    public GameObject cupParent;
    public RectTransform cupEndPoint;
    public GameObject cupHand;
    public RectTransform cupHandEndPoint;

    public GameObject bottleParent;
    public GameObject bottleHand;
    public RectTransform bottleHandEndPoint;

    public GameObject window1;
    public GameObject window2;
    public RectTransform windowEndPoint;
	public GameObject window1Hand;
	public GameObject window2Hand;
	public RectTransform window1HandEndPoint;
	public RectTransform window2HandEndPoint;


    public GameObject shower;
    public RectTransform showerStartPoint;
    public RectTransform showerEndPoint;

    public GameObject progressBar;
	public Image powerBar;
	public RectTransform progressBarStartPoint;
	public RectTransform progressBarEndPoint;
   
    public GameObject duster;
    public GameObject bubble;
    public GameObject placedWindow;
    public GameObject drop1;
    public GameObject drop2;
    public GameObject drop3;
    public GameObject drop4;
    public GameObject drop5;
    public GameObject dustLayer1;
    public GameObject dustLayer2;
    public GameObject towel;

    public GameObject damagedRack;
    public GameObject repairedRack;

   

    /// <summary>
    /// Each flag lets its begin-drag handler slide the progress bar in only on the first drag of
    /// that tool; startingRackRepairingScene sets all three back to true.
    /// </summary>
    bool showerFlag = true;
    bool dusterflag = true;
    bool towelflag = true;

	#endregion
    #region Freezer
    public GameObject freezerScene;
    public GameObject freezerPointingParticles;

    public GameObject freezerDoorHand;
    public GameObject freezerDoor;
    /// <summary>
    /// Starts true so only the first press on the light runs. doorFlag stays false until the
    /// freezer items are all placed.
    /// </summary>
    bool lightflag = true;
    bool doorFlag;

    public GameObject ice;
    public GameObject iceParent;

    public GameObject Streamer;
    public RectTransform streamerStartPoint;
    public RectTransform streamerEndPoint;
    public GameObject freezerItems;
    public GameObject freezerItemHand;
    public RectTransform freezerItemHandEndPoint;

    public GameObject doorCloseHand;
    public GameObject outsideIce;


    /// <summary>
    /// Guards onClickFreezerDoor so the door opens only once.
    /// </summary>
    bool freezerflag = true;

	#endregion
    #region Chair
    public GameObject chairScene;
    public GameObject chairPointingParticles;

    public GameObject chairPopUp;
    public GameObject chairHand;
    /// <summary>
    /// Number of saw strokes made; after the third, StopWoodCutting ends the cutting.
    /// </summary>
    int axeCounter=0;
    /// <summary>
    /// Number of hammer hits; each value from 1 to 4 picks the matching nail sprite in
    /// afterHittingHammer.
    /// </summary>
    int hammerCounter = 0;
    public GameObject chairUpperlayer;
    public GameObject chairLowerLayer;
    public Image originalChair;
    public Image chairleg;


    public GameObject woodCutter;
    public RectTransform woodCutterStartPoint;
    public RectTransform woodCutterEndPoint;
    public RectTransform woodCutterCuttingPoint;
    public RectTransform woodCutPoint;
    public RectTransform woodCutterHandEndPoint;

    public GameObject nailHand;
    public GameObject woodCutterHand;

    public GameObject hammer;
    public GameObject hammerhand;
    public RectTransform hammerEndPoint;
    public GameObject brokenChairHand;
    public GameObject axeButton;
    public GameObject brokenLeg;
    public GameObject legPlaced;
    public RectTransform legplaceEndPoint;
    public RectTransform legJoiningPoint;
    public RectTransform brokenLegOutsidePoint;
    public GameObject legJoiningHand;
    public RectTransform legJoiningHandEndPoint;

    public GameObject nail;
    public GameObject nailPlaced;
    public RectTransform nailEndPoint;
    /// <summary>
    /// Indexed by hammerCounter from 1 to 4 in afterHittingHammer, so it needs at least five
    /// entries; index 0 is not read here.
    /// </summary>
    public Sprite[] nailSprites;
    public GameObject woodParticles;
    public GameObject damagedChair;
   

    public Sprite repairedChair;

    /// <summary>
    /// Lets onClickBrokenChair open the pop-up only once.
    /// </summary>
    bool chairFlag = true;
    #endregion
    #region Progress Bar
    void progressBarInn()
    {
		// The bar is emptied before it slides in so each tool starts from zero; the collision
		// handlers then add to fillAmount until it reaches 1.
		powerBar.fillAmount = 0f;
        MoveAction(progressBar, progressBarEndPoint, 0.5f, iTween.EaseType.easeInOutBack);
    }
    void progressBarOut()
    {
        MoveAction(progressBar, progressBarStartPoint, 0.5f, iTween.EaseType.easeInOutBack);
    }
     void goodjobMovesInn()
    {
		MoveActionLoop(goodJob, goodJobEndPoint,1f, iTween.EaseType.linear,iTween.LoopType.none);
		// The OK button starts 1.2 seconds later, after the 1-second good-job slide has ended.
		Invoke("okButtonMovesInn", 1.2f);
    }
	void okButtonMovesInn()
	{
		MoveActionLoop(weldoneOkButton, okButtonEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.none);
	}
	void CharacterMovement()
	{
        // The walk takes 2 seconds, and characterMovementStop is scheduled for that moment.
        // Timeline after the light click: walking stops at 2 s, smash text at 3 s, pow at 4.5 s,
        // snap at 6 s while the arm stops, and the three object buttons appear at 7.5 s.
        MoveAction(character,characterEndPoint, 2,iTween.EaseType.linear);
        Invoke("characterMovementStop", 2f);
       
    }
    void characterComesSound()
    {
        SoundManager.instance.playCharacterComesSound();
    }
    void characterMovementStop()
    {
        characterAnimation.StopCharacterWalking();
        Invoke("characterArmMovementStop", 4f);
        Invoke("smashTextActive", 1f);
    }
    void characterArmMovementStop()
    {
        characterAnimation.stopArmMovement();
    }
    void smashTextActive()
    {
        SoundManager.instance.playBlastSound();
        // Each comic text shows its first child and pops it with a short bounce; the next text's
        // method hides the previous one, so only one is visible at a time.
        smashText.transform.GetChild(0).gameObject.SetActive(true);
        ScaleActionLoop(smashText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
        Invoke("powTextActive", 1.5f);
    }
    void powTextActive()
    {
        SoundManager.instance.playBlastSound();
        smashText.SetActive(false);
        powText.transform.GetChild(0).gameObject.SetActive(true);
        ScaleActionLoop(powText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
        Invoke("snapTextActive", 1.5f);
    }
    void snapTextActive()
    {
        SoundManager.instance.playBlastSound();
        powText.SetActive(false);
        snapText.transform.GetChild(0).gameObject.SetActive(true);
        ScaleActionLoop(snapText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
        Invoke("disappearSnapText", 1.5f);
    }
    void disappearSnapText()
    {
        // Ends the intro by showing and enabling all three object buttons; this is the only place
        // that reactivates their GameObjects.
        snapText.SetActive(false);
        makingButtonsEnabled();
    }
    void lightPointingHand()
    {
        ScaleActionLoop(lightingHand, 0.6f, 0.5f, iTween.EaseType.linear, iTween.LoopType.pingPong);
    }
    /// <summary>
    /// iceAppear and iceDisAppear schedule each other, so the ice is shown for 3 seconds and hidden
    /// for 1 second, repeating as long as this component runs.
    /// </summary>
    void iceAppear()
    {
        ice.SetActive(true);
        Invoke("iceDisAppear", 3f);
    }
    void iceDisAppear()
    {
        ice.SetActive(false);
        Invoke("iceAppear", 1f);
    }


    /// <summary>
    /// Lights the room, hides the hint and the darkness, and starts the character's entrance; the
    /// arrival sound comes 1 second into the 2-second walk.
    /// </summary>
    public void onPointerDownLight()
    {
        if(lightflag)
        {
            SoundManager.instance.PlayLightOnSound();
            lightingHand.SetActive(false);
            darkness.SetActive(false);
            bulbLight.transform.GetChild(0).gameObject.SetActive(true);
            CharacterMovement();
            Invoke("characterComesSound", 1f);
            lightflag = false;
        }

    }

    void openingLoadingScene()
    {
        // SetParent with worldPositionStays false keeps the prefab's local values, so the loading
        // screen is laid out in rootParent's space rather than keeping the world origin.
        GameObject loading = Instantiate(loadingScreen, new Vector3(0, 0, 0), Quaternion.identity);
        loading.transform.SetParent(rootParent.transform, false);
    }
    void makingButtonsEnabled()
    {
        freezerButton.SetActive(true);
        rackButton.SetActive(true);
        chairButton.SetActive(true);
        freezerButton.GetComponent<Button>().enabled = true;
        rackButton.GetComponent<Button>().enabled = true;
        chairButton.GetComponent<Button>().enabled = true;
    }
    /// <summary>
    /// Re-enables only the Button components and leaves the GameObjects alone. Each on-click
    /// handler deactivates its own button's GameObject, so a finished object stays hidden on return
    /// while the others respond again.
    /// </summary>
    void makingbuttonActive()
    {
        freezerButton.GetComponent<Button>().enabled = true;
        rackButton.GetComponent<Button>().enabled = true;
        chairButton.GetComponent<Button>().enabled = true;
    }
    /// <summary>
    /// Blocks all three buttons during a zoom, so a second object cannot be started while one is
    /// loading.
    /// </summary>
    void makingbuttondFalse()
    {
        freezerButton.GetComponent<Button>().enabled = false;
        rackButton.GetComponent<Button>().enabled = false;
        chairButton.GetComponent<Button>().enabled = false;
    }
    #endregion
    #region Rack
    /// <summary>
    /// Zooms the kitchen background toward the rack over 1.5 seconds, then switches at 1.8 seconds,
    /// just after the tween ends. The freezer and chair handlers follow the same pattern with their
    /// own zoom points.
    /// </summary>
    public void onClickDamagedRack()
    {

        SoundManager.instance.playLevelStartSound();
        rackButton.SetActive(false);
        makingbuttondFalse();
        MoveAction(mainBackGround, rackZoomEndPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround,1.5f,1.5f, iTween.EaseType.linear);
        Invoke("playRackScene", 1.8f);

    }
    public void playRackScene()
    {
        // Puts the zoomed background back at origin and scale 1, so the kitchen looks normal when
        // the sub-scene closes; afterCheckingDone repeats this reset.
        mainBackGround.GetComponent<RectTransform>().position = new Vector3(0, 0, 0);
        mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        rackButton.GetComponent<Button>().enabled = false;
        deactivateParticles();
        openingLoadingScene();
        rackScene.SetActive(true);
        startingRackRepairingScene();
    }
    void startingRackRepairingScene()
    {
        // afterCheckingDone later compares this string with literals to decide which object was
        // repaired, so the two must match exactly.
        GameManager.instance.subScene = "RackRepairing";
        Invoke("cupPositioning", 0.5f);
        showerFlag = true;
        dusterflag = true;
        towelflag = true;
        GameManager.instance.itemsCounter=0;
    }
    void cupPositioning()
    {
        // The cups slide in over 1 second, and the looping hint hand starts 0.2 seconds after they
        // land.
        MoveAction(cupParent,cupEndPoint, 1f, iTween.EaseType.linear);
        Invoke("cupPointingHand", 1.2f);
        
    }
    void cupPointingHand()
    {
        cupHand.SetActive(true);
        MoveActionLoop(cupHand,cupHandEndPoint, 1f, iTween.EaseType.linear,iTween.LoopType.loop);
    }
    /// <summary>
    /// Runs on each cup collision. It only reads and resets GameManager.instance.itemsCounter, and
    /// moves on to the bottles once the counter is 4 or more; resetting to 0 lets the bottle step
    /// count from zero against the same threshold.
    /// </summary>
    public void onCollisionWithShelf()
    {
        SoundManager.instance.playBottlePlacingSound();
        cupHand.SetActive(false);
        if (GameManager.instance.itemsCounter>=4)
        {
            GameManager.instance.itemsCounter = 0;
            Invoke("bottlePositioning", 0.5f);
        }

    }
    void bottlePositioning()
    {
        bottleParent.SetActive(true);
        // The bottles reuse cupEndPoint as their landing spot.
        MoveAction(bottleParent, cupEndPoint, 1f, iTween.EaseType.linear);
		Invoke("bottlePointingHand", 1.2f);

	}
    void bottlePointingHand()
    {
        bottleHand.SetActive(true);
        MoveActionLoop(bottleHand, bottleHandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
    }
    public void onCollisionBottleWithShelf()
    {
        bottleHand.SetActive(false);
        SoundManager.instance.playBottlePlacingSound();
        if (GameManager.instance.itemsCounter >= 4)
        {
            GameManager.instance.itemsCounter = 0;
            Invoke("window1Positioning", 0.5f);
        }

    }
    void window1Positioning()
    {
        window1.SetActive(true);
        MoveAction(window1, windowEndPoint, 1, iTween.EaseType.linear);
        Invoke("window1PointingHand", 1.2f);
    }
	void window1PointingHand()
	{
		// The window's drag listener is switched on only when the hint appears, so the window
		// cannot be dragged while it is still sliding in.
		window1.GetComponent<ApplicatorListener>().enabled = true;
		window1Hand.SetActive(true);
		MoveActionLoop(window1Hand, window1HandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
	}
	/// <summary>
	/// Unlike the cups and bottles, a single window collision is enough to advance.
	/// </summary>
	public void onCollisionWindow1WithShelf()
    {
        SoundManager.instance.playWindowsSound();
		window1Hand.SetActive(false);
		Invoke("window2Positioning", 0.5f);
    }
	void window2Positioning()
	{
		window2.SetActive(true);
		MoveAction(window2, windowEndPoint, 1, iTween.EaseType.linear);
		Invoke("window2PointingHand", 1.2f);
	}
	void window2PointingHand()
	{
		window2.GetComponent<ApplicatorListener>().enabled = true;
		window2Hand.SetActive(true);
		MoveActionLoop(window2Hand, window2HandEndPoint, 1f, iTween.EaseType.linear, iTween.LoopType.loop);
	}
	public void onCollisionWindow2WithShelf()
	{
        SoundManager.instance.playWindowsSound();
        window2Hand.SetActive(false);
		Invoke("showerComesInn", 0.5f);
	}
    void showerComesInn()
    {
        shower.SetActive(true);
        MoveAction(shower,showerEndPoint, 1, iTween.EaseType.linear);
		Invoke("makingShowerListenerOn", 1f);
	}
	void makingShowerListenerOn()
	{
		shower.GetComponent<ApplicatorListener>().enabled = true;
	}
    /// <summary>
    /// Called when a shower drag starts; the flag makes the bar slide in only once, even though
    /// drags repeat.
    /// </summary>
    public void beginDragShower()
    {
        if(showerFlag)
        {
            progressBarInn();
            showerFlag = false;
        }

    }
    /// <summary>
    /// Colours the drop named by GameManager.instance.currentItemName: its Image is enabled and any
    /// child layers are shown, each brought up through dropColorIncreses. Every collision also adds
    /// 0.2 to the bar, so about five hits fill it. The listener and the shower's first child are
    /// then turned off, and the bar and the shower leave after 0.5 seconds.
    /// </summary>
    public void onCollisionShowerWithDrops()
    {
        SoundManager.instance.playShowerSound();

        #region drop1coloring
        if (GameManager.instance.currentItemName == "drop1")
        {

			drop1.gameObject.GetComponent<Image>().enabled = true;
            drop1.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			StartCoroutine(dropColorIncreses(drop1.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>()));
            drop1.gameObject.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(dropColorIncreses(drop1.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>()));

		}
        #endregion
        #region drop2coloring
        if (GameManager.instance.currentItemName == "drop2")
        {
            
				drop2.gameObject.GetComponent<Image>().enabled = true;
			

			StartCoroutine(dropColorIncreses(drop2.GetComponent<Image>()));
		}
        #endregion
        #region drop3coloring
        if (GameManager.instance.currentItemName == "drop3")
        {
			
				drop3.gameObject.GetComponent<Image>().enabled = true;
			StartCoroutine(dropColorIncreses(drop3.GetComponent<Image>()));


			drop3.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			StartCoroutine(dropColorIncreses(drop3.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>()));


		}
        #endregion
        #region drop4coloring
        if (GameManager.instance.currentItemName == "drop4")
        {
			drop4.gameObject.GetComponent<Image>().enabled = true;
            StartCoroutine(dropColorIncreses(drop4.GetComponent<Image>()));



            drop4.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			StartCoroutine(dropColorIncreses(drop4.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>()));

            drop4.gameObject.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(dropColorIncreses(drop4.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>()));

		}
        #endregion
        #region drop5coloring
        if (GameManager.instance.currentItemName == "drop5")
        {
            

			drop5.gameObject.GetComponent<Image>().enabled = true;
			StartCoroutine(dropColorIncreses(drop5.GetComponent<Image>()));



            drop5.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			StartCoroutine(dropColorIncreses(drop5.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>()));

            drop5.gameObject.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(dropColorIncreses(drop5.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>()));

		}
       #endregion
        powerBar.fillAmount = powerBar.fillAmount+0.2f;
        if (powerBar.fillAmount>=1)
        {
            shower.GetComponent<ApplicatorListener>().enabled = false;
            shower.transform.GetChild(0).gameObject.SetActive(false);
            Invoke("progressBarOut", 0.5f);
            Invoke("showerMovingOut", 0.5f);

        }

    }
    void showerMovingOut()
    {
        SoundManager.instance.playToolGoesSound();
        // Shrinks the shower to 0.45 before it moves away. It leaves for the start point 1.2
        // seconds later, and the duster arrives 1 second after that.
        shower.gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.45f, 0.45f, 0.45f);
        MoveAction(shower, showerEndPoint, 1f, iTween.EaseType.linear);
        Invoke("showerGoesOut", 1.2f);
    }
    void showerGoesOut()
    {
        MoveAction(shower, showerStartPoint, 0.5f, iTween.EaseType.linear);
        Invoke("dusterComesInn", 1f);
    }
    void dusterComesInn()
    {
        shower.SetActive(false);
        duster.SetActive(true);
        // The duster, and later the towel, reuse showerEndPoint and showerStartPoint as their
        // entry and exit spots.
        MoveAction(duster,showerEndPoint , 1f, iTween.EaseType.linear);
        Invoke("makingDusterListenerOn", 1f);
    }
    void makingDusterListenerOn()
    {
        duster.GetComponent<ApplicatorListener>().enabled = true;
    }
    public void dusterBeginDrag()
    {
        if(dusterflag)
        {
            progressBarInn();
            dusterflag = false;
        }
    }
    void dusterStartsPosition()
    {
        // Runs once the duster's bar is full: hides the duster's first child, moves it to its
        // entry spot, then out, then brings in the towel.
        duster.transform.GetChild(0).gameObject.SetActive(false);
        SoundManager.instance.playToolGoesSound();
        MoveAction(duster, showerEndPoint, 1f, iTween.EaseType.linear);
        Invoke("dusterMovingOut", 1.2f);
    }
    void dusterMovingOut()
    {
        MoveAction(duster, showerStartPoint, 0.5f, iTween.EaseType.linear);
        Invoke("TowelcomesInn", 1f);
    }
    void TowelcomesInn()
    {
        duster.SetActive(false);
        MoveAction(towel, showerEndPoint, 1f, iTween.EaseType.linear);
        Invoke("towelListenersOn", 1.2f);
    }
    void towelListenersOn()
    {
        towel.GetComponent<ApplicatorListener>().enabled = true;
    }
    #region Collision with rack
    public void onCollisionDusterWithWindow()
    {
        SoundManager.instance.playDusterBubblesSound();
        // Instantiate places the bubble using the duster's local coordinates as a world position.
        // SetParent with worldPositionStays false then keeps those same numbers as its local
        // position under rackBg, so the bubble lands where the duster is.
        GameObject bubbleobj = Instantiate(bubble,duster.transform.localPosition, Quaternion.identity);
        bubbleobj.transform.localScale = new Vector3(1, 1, 1);
        bubbleobj.transform.SetParent(rackBg.transform, false);
        // Each hit adds 0.02, so roughly fifty bubbles fill the bar.
        powerBar.fillAmount = powerBar.fillAmount + 0.02f;
        if (powerBar.fillAmount>=1)
        {
            duster.GetComponent<ApplicatorListener>().enabled = false;
            progressBarOut();
            Invoke("dusterStartsPosition", 0.5f);
        }
    }

    public void towelBeginDrag()
    {
        // Same one-time bar slide-in as the shower and duster drags.
        if(towelflag)
        {
            progressBarInn();
            towelflag = false;
        }
    }
    void towelStartsPosition()
    {
        SoundManager.instance.playToolGoesSound();
        MoveAction(towel, showerEndPoint, 1f, iTween.EaseType.linear);
        Invoke("towelMovingOut", 1.2f);

    }
    void towelMovingOut()
    {
        MoveAction(towel, showerStartPoint, 0.5f, iTween.EaseType.linear);
        // The towel is hidden at 0.5 seconds and the well-done screen follows at 1 second.
        Invoke("towelDissappear", 0.5f);
        Invoke("AppearWeldoneScreen", 1f);
    }
    void towelDissappear()
    {
        towel.SetActive(false);
    }
    public void onCollisionTowelWithBubbles()
    {
        SoundManager.instance.playTowelRubbingSound();
        // Every towel hit hides all five drops and both dust layers at once; the bar still needs
        // about fifty hits of 0.02 before the towel leaves.
        dissapearDropsDust();
        powerBar.fillAmount = powerBar.fillAmount + 0.02f;
        if (powerBar.fillAmount >= 1)
        {
            towel.GetComponent<ApplicatorListener>().enabled = false;
            progressBarOut();
            Invoke("towelStartsPosition",0.5f);

        }
    }

    void dissapearDropsDust()
	{
		drop1.SetActive(false);
		drop2.SetActive(false);
		drop3.SetActive(false);
		drop4.SetActive(false);
		drop5.SetActive(false);
		dustLayer1.SetActive(false);
        dustLayer2.SetActive(false);
	}
	
	/// <summary>
	/// Waits half a second, then raises the image's alpha by 0.5 while keeping its colour. It runs
	/// once per call, so a second collision on the same drop adds another 0.5.
	/// </summary>
	IEnumerator dropColorIncreses(Image img)
	{
		yield return new WaitForSeconds(0.5f);

		img.color = new Vector4 (img.color.r, img.color.g, img.color.b, img.color.a + 0.5f);
	}
    void startingFreezerRepairingScene()
    {
        // Marks the freezer sub-scene for afterCheckingDone and starts the collision counter at
        // zero.
        GameManager.instance.subScene = "FreezerRepairing";
        GameManager.instance.itemsCounter = 0;
    }
	#endregion
	#endregion
	#region Freezer

	/// <summary>
	/// Same zoom-then-switch sequence as onClickDamagedRack, aimed at freezerZoomEndPoint.
	/// </summary>
	public void onClickDamagedFreezer()
	{
        SoundManager.instance.playLevelStartSound();
        freezerButton.SetActive(false);
		makingbuttondFalse();
		MoveAction(mainBackGround, freezerZoomEndPoint, 1.5f, iTween.EaseType.linear);
		ScaleAction(mainBackGround, 1.5f, 1.5f, iTween.EaseType.linear);
		Invoke("playFreezerScene", 1.8f);

	}

    public void playFreezerScene()
    {
		mainBackGround.GetComponent<RectTransform>().position = new Vector3(0, 0, 0);
		mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		freezerButton.GetComponent<Button>().enabled = false;
		deactivateParticles();
		openingLoadingScene();
        freezerScene.SetActive(true);
        startingFreezerRepairingScene();
    }
   
   
    
    #region freezerRepair
  
    public void onClickFreezerDoor()
    {
        // Opens the freezer by hiding the closed-door image and showing the door's first child,
        // then reveals the ice. The streamer arrives 1 second later and becomes draggable 0.1
        // seconds after its 1-second slide.
        if(freezerflag)
        {
            SoundManager.instance.PlayButtonClickSound();
            iceParent.SetActive(true);
            freezerDoorHand.SetActive(false);
            freezerDoor.GetComponent<Image>().enabled = false;
            freezerDoor.transform.GetChild(0).gameObject.SetActive(true);
            Invoke("streamerComesInn",1f);
            freezerflag = false;
        }
    }
    void streamerComesInn()
    {
        MoveAction(Streamer, streamerEndPoint, 1f, iTween.EaseType.linear);
        Invoke("streamerApplicatorOn", 1.1f);
    }
    void streamerApplicatorOn()
    {
        Streamer.GetComponent<ApplicatorListener>().enabled=true;
    }

    public void onCollisionStreamerwithIce()
    {
        // After three ice collisions, the counter is reset and the streamer's first child,
        // listener and sound are turned off before it leaves.
        if(GameManager.instance.itemsCounter>=3)
        {
            GameManager.instance.itemsCounter = 0;
            Streamer.transform.GetChild(0).gameObject.SetActive(false);
            Streamer.GetComponent<ApplicatorListener>().enabled = false;
            SoundManager.instance.playDryerVoice(false);
            Invoke("streamerGoesStartPosition",0.5f);

        }

    }
    void streamerGoesStartPosition()
    {
        SoundManager.instance.playToolGoesSound();
        // Goes to its end point first, then 1.2 seconds later out to its start point, and then the
        // food items arrive.
        MoveAction(Streamer, streamerEndPoint, 1f, iTween.EaseType.linear);
        Invoke("streamerGoesOut",1.2f);

    }
    void streamerGoesOut()
    {
        MoveAction(Streamer, streamerStartPoint, 1f, iTween.EaseType.linear);
        Invoke("freezerItemsComesInn",1.2f);
    }
    void freezerItemsComesInn()
    {
        // The food items reuse cupEndPoint, the same landing spot as the rack's cups and bottles.
        MoveAction(freezerItems, cupEndPoint, 1f, iTween.EaseType.linear);
        Invoke("itemsHandMovement",1f);
    }
    void itemsHandMovement()
    {
        freezerItemHand.SetActive(true);
        MoveActionLoop(freezerItemHand,freezerItemHandEndPoint,1f,iTween.EaseType.linear,iTween.LoopType.loop);
    }
    public void onCollisionItemsWithFreezer()
    {
        SoundManager.instance.playBottlePlacingSound();
        freezerItemHand.SetActive(false);
        // Four item collisions are needed; then the close hint appears after 1 second, and
        // doorFlag allows a single close press.
        if(GameManager.instance.itemsCounter>=4)
        {
            GameManager.instance.itemsCounter = 0;
            
            Invoke("freezerClosedHandAppear",1f);
        }

  }
    void freezerClosedHandAppear()
    {
        doorCloseHand.SetActive(true);
        doorFlag = true;

    }

    public void freezerClosedPointerDown()
    {
        // Restores the closed-door image and ends the freezer with the well-done screen after 1.5
        // seconds.
        if(doorFlag)
        {
            doorCloseHand.SetActive(false);
            freezerDoor.transform.GetChild(0).gameObject.SetActive(false);
            freezerDoor.GetComponent<Image>().enabled = true;
            Invoke("AppearWeldoneScreen",1.5f);
            doorFlag = false;

        }
    }
    #endregion
    #endregion
    #region Chair

    /// <summary>
    /// Same zoom-then-switch sequence as the rack and freezer, aimed at chairsZoomEndPoint.
    /// </summary>
    public void onClickDamagedChair()
    {

        SoundManager.instance.playLevelStartSound();
        chairButton.SetActive(false);
        makingbuttondFalse();
        MoveAction(mainBackGround, chairsZoomEndPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 1.5f, 1.5f, iTween.EaseType.linear);
        Invoke("playChairsScene", 1.8f);

    }
	public void playChairsScene()
	{
		mainBackGround.GetComponent<RectTransform>().position = new Vector3(0, 0, 0);
		mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        chairButton.GetComponent<Button>().enabled = false;
        deactivateParticles();
		openingLoadingScene();
		chairScene.SetActive(true);
		startingChairRepairingScene();
	}
    void startingChairRepairingScene()
    {
        // Shows the first hint over the broken chair and zeroes the part counter.
        GameManager.instance.subScene = "ChairRepairing";
        chairHand.SetActive(true);
        GameManager.instance.itemsCounter = 0;
    }
    public void onClickBrokenChair()
    {
        // Opens the close-up pop-up and hides the chair and its leg behind it until scaleToZero
        // brings them back.
        if(chairFlag)
        {
			chairHand.SetActive(false);
			SoundManager.instance.playPopUPSound();
			chairPopUp.SetActive(true);
			originalChair.gameObject.SetActive(false);
			chairleg.gameObject.SetActive(false);
			chairFlag = false;
        }
    }
    void scaleOutChairPopUp()
    {
        // Starts a 1-second shrink to 0.5; half a second in, scaleToZero starts a 0.5-second tween
        // to scale 0 and restores the chair.
        ScaleAction(chairPopUp,0.5f,1f,iTween.EaseType.easeInBack);
		Invoke("scaleToZero", 0.5f);
    }
    void scaleToZero()
    {
        SoundManager.instance.playPopoutSound();
        ScaleAction(chairPopUp, 0f, 0.5f, iTween.EaseType.easeInBack);

        originalChair.gameObject.SetActive(true);
        chairleg.gameObject.SetActive(true);

        Invoke("woodCutterComesInn", 0.5f);

    }
    void woodCutterComesInn()
    {
		woodCutter.SetActive(true);
		MoveAction(woodCutter, woodCutterEndPoint, 1f, iTween.EaseType.linear);
        // The saw is dragged to the chair; its hint and listener start once the 1-second entry
        // ends.
        Invoke("makingAxeLitenerOn",1f);
        
    }
    void makingAxeLitenerOn()
    {
        woodCutterHand.SetActive(true);
        MoveActionLoop(woodCutterHand,woodCutterHandEndPoint,1f,iTween.EaseType.linear,iTween.LoopType.loop);
        woodCutter.GetComponent<ApplicatorListener>().enabled = true;
    }
    void axeCuttingPositioning()
    {
		axeButton.GetComponent<Button>().enabled = true;
        brokenChairHand.SetActive(true);
     
        // Slides the saw to its cutting spot while the axe button becomes clickable, with the
        // broken-chair hint shown.
        MoveAction(woodCutter,woodCutterCuttingPoint,0.5f,iTween.EaseType.linear);

    }

    void startWoodCutting()
    {
        SoundManager.instance.playSawVoice(true);
        axeButton.GetComponent<Button>().enabled = false;
        // Resume undoes the Pause from StopWoodCutting so the saw's tweens run again; it then
        // swings between its spot and woodCutPoint in 0.2-second legs for 3 seconds.
        iTween.Resume(woodCutter);
        MoveActionLoop(woodCutter,woodCutPoint,0.2f,iTween.EaseType.linear,iTween.LoopType.pingPong);
        woodParticles.SetActive(true);
        Invoke("StopWoodCutting",3f);

    }
    void StopWoodCutting()
    {
        SoundManager.instance.playSawVoice(false);
        // Pauses rather than stops the saw's tween. Example: the third click makes axeCounter 3,
        // so after this stop the button stays off and the leg leaves 0.5 seconds later; after the
        // first and second clicks, the button and hint come back.
        iTween.Pause(woodCutter);
        woodParticles.SetActive(false);
        if(axeCounter>=3)
        {
            axeButton.GetComponent<Button>().enabled = false;
            brokenChairHand.SetActive(false);
            Invoke("brokenLegsOutside",0.5f);

        }
        else 
        {
            axeButton.GetComponent<Button>().enabled=true;
            brokenChairHand.SetActive(true);
        }

    }
    void brokenLegsOutside()
    {
        SoundManager.instance.playToolGoesSound();
        // Sends the cut leg off screen and the saw back through its end point to its start point;
        // the new leg is scheduled 1.4 seconds after this starts.
        MoveAction(brokenLeg,brokenLegOutsidePoint,0.8f,iTween.EaseType.linear);
        MoveAction(woodCutter,woodCutterEndPoint,0.8f,iTween.EaseType.linear);
        Invoke("woodCutterInitialPositioning", 0.8f);

    }
    void woodCutterInitialPositioning()
    {
        MoveAction(woodCutter,woodCutterStartPoint,0.5f,iTween.EaseType.linear);
        Invoke("joiningChairLegComesInn",0.6f);

    }
    public void onCollisionpartsWithChair()
    {
        SoundManager.instance.playCollisionSound();
        // After four part collisions, the upper layer is removed and the pop-up closes 1 second
        // later.
        if(GameManager.instance.itemsCounter>=4)
        {
            GameManager.instance.itemsCounter = 0;
            chairUpperlayer.SetActive(false);
            Invoke("scaleOutChairPopUp",1f);

        }
        

    }
    public void onCollisionAxeWithChair()
    {
        woodCutterHand.SetActive(false);
        // Fires when the saw is dropped on the chair. Its listener and collider are turned off so
        // later contacts do not trigger this again, and the axe button is prepared for clicking.
        woodCutter.GetComponent<ApplicatorListener>().enabled = false;
        woodCutter.GetComponent<BoxCollider2D>().enabled = false;
        axeCuttingPositioning();
    }
    void joiningChairLegComesInn()
    {
        legPlaced.SetActive(true);
        // The new leg, the nail and the hammer all enter at woodCutterEndPoint.
        MoveAction(legPlaced,woodCutterEndPoint,1f,iTween.EaseType.linear);
        Invoke("joiningHandAppear",1f);
    }
    void joiningHandAppear()
    {
        legPlaced.GetComponent<ApplicatorListener>().enabled = true;
        legJoiningHand.SetActive(true);
        MoveActionLoop(legJoiningHand,legJoiningHandEndPoint,1f,iTween.EaseType.linear,iTween.LoopType.loop);

    }
    public void onCollisionChairLegWithChair()
    {
        SoundManager.instance.playCollisionSound();
        legJoiningHand.SetActive(false);
        Invoke("nailComesInn",1f);
    }
    void nailComesInn()
    {
        nail.SetActive(true);
        MoveAction(nail,woodCutterEndPoint , 1f, iTween.EaseType.linear);
        Invoke("nailListenerOn",1f);
    }
    void nailListenerOn()
    {
        // Reuses the saw's hint hand and its path to point at the nail.
        woodCutterHand.SetActive(true);
        MoveActionLoop(woodCutterHand,woodCutterHandEndPoint,1f,iTween.EaseType.linear,iTween.LoopType.loop);
        nail.GetComponent<ApplicatorListener>().enabled = true;
    }
    public void onCollisionNailWithChair()
    {
        woodCutterHand.SetActive(false);
        SoundManager.instance.playCollisionSound();
        Invoke("hammersComesInn",1f);
    }
    void hammersComesInn()
    {
        hammer.SetActive(true);
		MoveAction(hammer, woodCutterEndPoint, 1f, iTween.EaseType.linear);
        Invoke("hammerListenerOn",1f);
        
    }
	void hammerListenerOn()
	{
		hammer.GetComponent<ApplicatorListener>().enabled = true;
	}
	public void onCollisionHammerWithNail()
    {
        // The hammer's drag ends on its first nail hit: it moves to hammerEndPoint and then
        // becomes a click button with its own hint.
        hammer.GetComponent<ApplicatorListener>().enabled = false;
        MoveAction(hammer, hammerEndPoint, 0.5f, iTween.EaseType.easeInBack);
        Invoke("hammerHandAppear",0.5f);
    }
    void hammerHandAppear()
    {
        hammerhand.SetActive(true);
        hammer.GetComponent<Button>().enabled = true;
    }


   public void onClickAxe()
    {
        // Below three strokes, each click counts and cuts; a click with the counter already at 3
        // skips cutting and sends the leg out directly.
        if(axeCounter<3)
        {
            brokenChairHand.SetActive(false);
            axeCounter++;
            startWoodCutting();
        }
        else
        {
            brokenChairHand.SetActive(false);
            brokenLegsOutside();
        }

    }
    public void onClickHammer()
    {
        // Only the first four clicks count; after that hammerCounter stays at 4 and clicks do
        // nothing.
        if(hammerCounter<4)
        {
            SoundManager.instance.playHammerSound();
            hammerhand.SetActive(false);
            hammerCounter++;
            hammerHitting();
        }
        else
        {
            
        }

    }
    void hammerHitting()
    {
        // The button is off during the swing so clicks cannot stack; afterHittingHammer runs 0.5
        // seconds later, after the 0.3-second rotation.
        hammer.GetComponent<Button>().enabled = false;
        RotateAction(hammer,70f,0.3f,iTween.EaseType.linear);
        Invoke("afterHittingHammer",0.5f);
    }
    void afterHittingHammer()
    {
        hammerhand.SetActive(true);
        // Shows the nail sprite for the current hit count, from nailSprites[1] after the first hit
        // to nailSprites[4] after the fourth, when the hammer is sent off 0.5 seconds later.
        if(hammerCounter==1)
        {
            nailPlaced.GetComponent<Image>().sprite = nailSprites[1];
        }
        if (hammerCounter == 2)
        {
            nailPlaced.GetComponent<Image>().sprite = nailSprites[2];
        }
        if (hammerCounter == 3)
        {
            nailPlaced.GetComponent<Image>().sprite = nailSprites[3];
        }
        if(hammerCounter==4)
        {
            nailPlaced.GetComponent<Image>().sprite = nailSprites[4];
            hammer.GetComponent<Button>().enabled = false;
            Invoke("hammerGoOutSide",0.5f);
        }
        if(hammerCounter<=4)
        {
            hammer.GetComponent<Button>().enabled = true;
            // Setting the angle back to 0 lets the next RotateAction to 70 degrees show a full
            // swing again.
            hammer.GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0, 0);
        }
        else 
        {
          
        }



    }
    void hammerGoOutSide()
    {
        hammerhand.SetActive(false);
		SoundManager.instance.playToolGoesSound();
		MoveAction(hammer, woodCutterEndPoint, 0.8f, iTween.EaseType.linear);
        Invoke("hammerInitialPositioning",0.8f);
    }
    void hammerInitialPositioning()
    {
		MoveAction(hammer, woodCutterStartPoint, 0.5f, iTween.EaseType.linear);
        // The well-done screen appears 3 seconds after the hammer starts toward its start point.
        Invoke("AppearWeldoneScreen", 3f);

    }
	#endregion
	#region WeldoneScreen
	void AppearWeldoneScreen()
    {
        // Shared ending for all three sub-scenes; the good-job banner follows after 0.5 seconds.
        welldoneScreen.SetActive(true);
        SoundManager.instance.playLevelEndSound();
        Invoke("goodjobMovesInn", 0.5f);
    }
    public void onClickOkButton()
    {
        // Hides the well-done screen and puts a loading screen over the kitchen while
        // checkingAndReOpenScene prepares the return.
        SoundManager.instance.PlayButtonClickSound();
        welldoneScreen.SetActive(false);
		openingLoadingScene();
            checkingAndReOpenScene();
        

    }
    /// <summary>
    /// Public entry that only opens a loading screen, with no scene changes.
    /// </summary>
    public void loadingNewScene()
    {
        openingLoadingScene();
    }
   


	void checkingAndReOpenScene()
	{
		// Hides all three sub-scenes and turns the earlier repair markers back on at once; the
		// kitchen update in afterCheckingDone waits 6.5 seconds.
		chairScene.SetActive(false);
        rackScene.SetActive(false);
        freezerScene.SetActive(false);
        checkingActiveParticles();
        Invoke("afterCheckingDone", 6.5f);
		
	}
    void afterCheckingDone()
    {
		makingbuttonActive();
		mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		mainBackGround.GetComponent<RectTransform>().position = new Vector3(0, 0, 0);

		// Only the branch matching the subScene string set when the sub-scene started runs. It
		// counts the completion, shows the repaired look and sets the flag for
		// checkingActiveParticles. Example: after the chair, the rack and the freezer, the counter
		// reaches 3 and the high-five appears 1 second later.
		if (GameManager.instance.subScene == "ChairRepairing") 
        {
            sceneCompletionCounter++;
			SoundManager.instance.playSelectionSound();
			ParticleManger.instance.produceStartParticles(chairButton);
			chairPointingParticles.SetActive(true);
            damagedChair.GetComponent<Image>().sprite = repairedChair;
            chairRepair = 1;

		} 
        if (GameManager.instance.subScene == "RackRepairing") 
        {
            sceneCompletionCounter++;
			SoundManager.instance.playSelectionSound();
			ParticleManger.instance.produceStartParticles(rackButton);
            damagedRack.SetActive(false);
            repairedRack.SetActive(true);
			rackPointingParticles.SetActive(true);
            rackRepair = 1;
			ShowAd();
		} 
        if (GameManager.instance.subScene == "FreezerRepairing") 
        {
            sceneCompletionCounter++;
			SoundManager.instance.playSelectionSound();
            ParticleManger.instance.produceStartParticles(freezerButton);
			freezerPointingParticles.SetActive(true);
            // Disabling the Image keeps the ice invisible even though the iceAppear loop keeps
            // toggling its GameObject.
            ice.GetComponent<Image>().enabled = false;
            freezerRepair = 1;


		}
		checkingActiveParticles();
        #region congratulationspart
        if (sceneCompletionCounter>=3 )
        {
            Invoke("appearHighFive",1f);

        }
        #endregion
    }
    #endregion
    #region CongratulationScreen
    void appearHighFive()
   {
		// Swaps the character's right arm for the high-five pose; onClickHighFive swaps them back.
		rightArm.SetActive(false);
        highFive.SetActive(true);
   }
	public void onClickHighFive()
	{
		SoundManager.instance.playHighFiveSound();
		highFive.SetActive(false);
        rightArm.SetActive(true);
        deactivateParticles();
		// The markers are hidden here so they stay off behind the congratulation screen.
		Invoke("appearCongratulationScreen", 0.5f);
	}
    void appearCongratulationScreen()
    {
		SoundManager.instance.playClappingVoice(true);
        congratulatinScreen.SetActive(true);
    }
    public void onClickCongratulationButton()
    {
		SoundManager.instance.playClappingVoice(false);
        SoundManager.instance.PlayButtonClickSound();
        // Raises the saved "levelselection" value to at least 1 without lowering a higher one,
        // then replaces the current scene with the selection scene.
        if(PlayerPrefs.GetInt("levelselection")<1)
        {
            PlayerPrefs.SetInt("levelselection",1);
        }
        NavigationManager.instance.ReplaceScene(GameScene.SELECTION);



    }
    #endregion

    //Common
    void checkingActiveParticles()
	{
		// Turns on the marker of each object whose flag is 1; it never turns markers off, which is
		// left to deactivateParticles.
		if (freezerRepair == 1) 
        {
            freezerPointingParticles.SetActive (true);
		}

		if (chairRepair == 1) 
        {
            chairPointingParticles.SetActive (true);
		}

		if (rackRepair == 1)
        {
            rackPointingParticles.SetActive (true);
		}
	}
	void deactivateParticles()
	{
		// Hides all three markers; called when entering a sub-scene and at the high-five.
		freezerPointingParticles.SetActive (false);
		chairPointingParticles.SetActive (false);
		rackPointingParticles.SetActive (false);
	}
}

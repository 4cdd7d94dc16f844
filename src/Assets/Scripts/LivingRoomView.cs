/*
 * Runs a timed living-room repair minigame on a Unity UI canvas. It plays an intro animation, then
 * lets the player pick one of three repair areas (floor, wall, sofa) from buttons, and each area
 * runs as a chain of tool steps. Almost every step is scheduled by name with MonoBehaviour.Invoke
 * or a short coroutine, and the small iTween helpers near the top do all the movement, scaling and
 * rotation. Collision and drag handlers move each chain forward, often by counting hits in the
 * shared GameManager itemsCounter or by filling the powerBar image. Every area ends at the
 * well-done screen, whose OK button reopens the room; afterCheckingDone then uses
 * GameManager.subScene to mark the area repaired, and after three completions the high-five and
 * congratulation path saves progress and leaves for the selection scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Invoke strings in this class must match method names exactly, because a renamed target is
/// not found and every step after it in the chain never runs.
/// </summary>
public class LivingRoomView : MonoBehaviour
{
    /// <summary>
    /// Counts finished areas; it is raised once per afterCheckingDone call with a recognised
    /// subScene, and at 3 or more the high-five appears.
    /// </summary>
    private int sceneCompletionCounter;
    /// <summary>
    /// Used as 0/1 flags: set to 1 in afterCheckingDone when that area is repaired, then read by
    /// checkingActiveParticles to turn the area's pointing particles back on.
    /// </summary>
    private int sofaRepair;
    private int wallRepair;
    private int floorRepair;

    public GameObject floorButton;
    public GameObject wallButton;
    public GameObject sofaButton;

    public MaskCamera masking;

    public GameObject welldoneScreen;
    public GameObject congratulationScreen;

    public GameObject mainBackGround;

    public GameObject character;
    public GameObject rightArm;
    public GameObject highFive;
    public RectTransform characterEndPoint;
    public CharacterAnimation characterAnimation;

    public GameObject smashText;
    public GameObject snapText;
    public GameObject powText;

    public RectTransform floorZoomEndPoint;
    public RectTransform wallZoomEndPoint;
    public RectTransform sofaZoomEndPoint;

    public GameObject goodJob;
    public GameObject weldoneOkButton;
    public RectTransform goodJobEndPoint;
    public RectTransform okButtonEndPoint;

    public GameObject loadingScreen;

    public GameObject progressBar;
    public Image powerBar;
    public RectTransform progressBarStartPoint;
    public RectTransform progressBarEndPoint;

    /// <summary>
    /// Gates hammer taps. A tap is accepted only while this is true; onClickHammerPointerDown
    /// clears it and hammerGoesToPosition sets it again, so taps during the swing and the short
    /// wait are ignored. It stays false after the fourth nail.
    /// </summary>
    private bool nailFlag=true;

    /// <summary>
    /// Index of the nail currently under the hammer, from 0 to 3. It indexes nails, nailArrows and
    /// hammerEndPositions, so each of those needs at least four entries.
    /// </summary>
    private int nailMoveCounter;

    //FLOOR-SCENE
    public GameObject floorScene;
    public GameObject floorPointingParticles;
    public GameObject tube;
    public RectTransform tubeStartPoint;
    public RectTransform tubeEndPoint;
    public Image glue1;
    public Image glue2;
    public GameObject woodDrag1;
    public GameObject woodDrag2;
    public RectTransform woodStartPoint;
    public RectTransform woodEndPoint;
    public GameObject wood1Hand;
    public RectTransform wood1HandEndPoint;

    public GameObject[] nails;
    public GameObject hammer;
    public RectTransform hammerStartPoint;
    public RectTransform hammerEndPoint;
    public GameObject[] nailArrows;
    public Sprite nailSprite;
    /// <summary>
    /// Entry 0 is where the hammer first settles; entries 1 to 3 are reached after each of the
    /// first three strikes.
    /// </summary>
    public RectTransform[] hammerEndPositions;

    public GameObject damagedFloor;

    //WALL-SCENE
    public GameObject wallScene;
    public GameObject wallPointingParticles;
    public GameObject drillMachine;
    public RectTransform drillStartPoint;
    public RectTransform drillEndPoint;
    public GameObject leftWallArrow;
    public GameObject rightWallArrow;
    public GameObject gaugingTrowel;
    public Image cementedWall;
    public Image greenWall;
    public Image yellowWall;
    /// <summary>
    /// Three mask drawing layers chosen per tool: index 0 for the trowel, 1 for the green brush,
    /// and 1 and 2 together for the texture brush.
    /// </summary>
    public GameObject[] rawImages;
    public GameObject greenBrush;
    public GameObject textureBrush;
    public RectTransform brushEndPoint;
    public Image damagedWall;
    public Sprite repairedWall;

    /// <summary>
    /// Each stays true until that tool's first drag, so the progress bar slides in and is emptied
    /// only once per tool, and later drags keep the fill already gained.
    /// </summary>
    private bool trowelFlag=true;
    private bool greenBrushFlag = true;
    private bool textureBrushFlag = true;

    //SOFA-SCENE
    public GameObject sofaScene;
    public GameObject sofaPointingParticles;
    public GameObject sofaHand;
    public GameObject woodHand;
    public RectTransform sofaHandEndPoint;
    public GameObject leftSofa;
    public GameObject rightSofa;
    public GameObject middleSofa;
    public RectTransform sofaEndPoint;
    public GameObject sofaWood;
    public GameObject springPopUp;
    public GameObject springHand;
    public GameObject springWire1;
    public GameObject springWire2;
    public GameObject springWire3;
    public GameObject wireJoiningHand;
    public RectTransform wireJoiningHandEndPoint;
    public Sprite[] springWireSprite;
    public GameObject[] extraSprings;
    public GameObject leftSofaSeat;
    public GameObject rightSofaSeat;
    public GameObject middleSofaSeat;
    public GameObject sofaSeatHand;
    public RectTransform sofaSeatEndPoint;
    public RectTransform sofaSeatHandEndPoint;
    public GameObject textureGrid;
    public GameObject designedGrid;
    public RectTransform gridEndPoint;
    public RectTransform gridStartPoint;
    public GameObject textureOkButton;
    public GameObject designedTextureOkButton;
    public GameObject[] textureArrows;
    public GameObject designedArrow;
    public GameObject[] damagedSofaParts;
    public GameObject sofaParent;
    public GameObject originalSofa;
    public GameObject damagedSofa;
    public RectTransform sofaPositionMain;
    public Sprite originalSpring;
    public Image[] sofaSprings;

    /// <summary>
    /// springFlag lets the spring hand open the pop-up once; the three numbered flags make each
    /// wire pair count only once toward the itemsCounter total of 3.
    /// </summary>
    private bool springFlag=true;
    private bool spring1Flag=true;
    private bool spring2Flag=true;
    private bool spring3Flag=true;
    // Use this for initialization
    void Start()
    {
        SetViewContents();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void ShowAd()
    {
        // Requests an interstitial ad with the argument "Mid"; only the floor completion path
        // calls this.
        ShowCharboostMethods.instance.showCharboostInterstitial("Mid");
    }

    void SetViewContents()
    {
        // Intro timeline from here: walk from 0 to 3 s, walking stops at 3 s, smash at 4 s, pow at
        // 5.2 s, snap at 6.4 s, and the three area buttons appear at 7.6 s.
        CharacterMovement();
        Invoke("characterMovementSound",1.5f);
    }

    /// <summary>
    /// Scales x and y evenly to ScaleFactor and sets the z scale to 0; a factor of 0 shrinks the
    /// object to nothing, which is how scaleToZero and the spring pop-up close.
    /// </summary>
    void ScaleAction(GameObject obj, float ScaleFactor, float time,iTween.EaseType type)
    {
        Hashtable h = new Hashtable();
        h.Add("scale", new Vector3(ScaleFactor, ScaleFactor, 0));
        h.Add("time", time);
        h.Add("easetype", type);
        iTween.ScaleTo(obj, h);
    }

    /// <summary>
    /// Moves obj toward the world position of pos, passing only x and y. The destination is read
    /// when the call is made, so moving that RectTransform later does not redirect a running tween.
    /// </summary>
    void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType)
    {
        Hashtable h = new Hashtable();
        h.Add("x", pos.position.x);
        h.Add("y", pos.position.y);
        h.Add("time", time);
        h.Add("easetype", actionType);
        iTween.MoveTo(obj, h);
    }

    /// <summary>
    /// Same as MoveAction plus an iTween loop type. With LoopType.none it is an ordinary one-shot
    /// move; with loop or pingPong it repeats, which is how the pointing hands keep moving.
    /// </summary>
    void MoveActionLoop(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType,iTween.LoopType loopType)
    {
        Hashtable h = new Hashtable();
        h.Add("x", pos.position.x);
        h.Add("y", pos.position.y);
        h.Add("time", time);
        h.Add("easetype", actionType);
        h.Add("looptype", loopType);
        iTween.MoveTo(obj, h);
    }

    void ScaleActionLoop(GameObject obj,float scaleval, float time, iTween.EaseType actionType, iTween.LoopType loopType)
    {
        Hashtable h = new Hashtable();
        h.Add("scale", new Vector3(scaleval, scaleval, 0));
        h.Add("time", time);
        h.Add("easetype", actionType);
        h.Add("looptype", loopType);
        iTween.ScaleTo(obj, h);
    }

    /// <summary>
    /// Rotates about z to the absolute angle rotationAmout, not by that amount, so the hammer swing
    /// always ends at 20 degrees.
    /// </summary>
    void RotateAction(GameObject obj, float rotationAmout, float time, iTween.EaseType actionType)
    {
        Hashtable h = new Hashtable();
        h.Add("z", rotationAmout);
        h.Add("time", time);
        h.Add("easetype", actionType);
        iTween.RotateTo(obj, h);
    }

    /// <summary>
    /// Looping form of RotateAction; with pingPong the object swings back and forth between its
    /// current angle and the target, as the drill does.
    /// </summary>
    void RotateActionLoop(GameObject obj, float rotationAmout, float time, iTween.EaseType actionType,iTween.LoopType loopType)
    {
        Hashtable h = new Hashtable();
        h.Add("z", rotationAmout);
        h.Add("time", time);
        h.Add("easetype", actionType);
        h.Add("looptype", loopType);
        iTween.RotateTo(obj, h);
    }

    /// <summary>
    /// Empties the shared powerBar before sliding it in, because the trowel, green brush and
    /// texture brush all fill the same bar to 1.
    /// </summary>
    void progressBarInn()
    {
        powerBar.fillAmount = 0;
        MoveAction(progressBar,progressBarEndPoint, 0.5f, iTween.EaseType.easeInOutBack);
    }

    /// <summary>
    /// Slides the bar back to its start point and leaves the fill as it is; the next progressBarInn
    /// clears it.
    /// </summary>
    void progressBarOut()
    {
        MoveAction(progressBar,progressBarStartPoint, 0.5f, iTween.EaseType.easeInOutBack);
    }

    void characterMovementSound()
    {
        SoundManager.instance.playCharacterComesSound();
    }

    /// <summary>
    /// Shows the character and walks it linearly to characterEndPoint over 3 s. The stop is
    /// scheduled for the same 3 s, so the walk animation ends when the move does.
    /// </summary>
    void CharacterMovement()
    {
        character.SetActive(true);
        MoveActionLoop(character, characterEndPoint, 3, iTween.EaseType.linear,iTween.LoopType.none);
        Invoke("characterMovementStop", 3);
    }

    /// <summary>
    /// Ends the walking animation and starts the text burst one second later.
    /// </summary>
    void characterMovementStop()
    {
        characterAnimation.StopCharacterWalking();
        Invoke("smashTextActive",1);
    }

    void characterArmMovementStop()
    {
        characterAnimation.stopArmMovement();
    }

    /// <summary>
    /// The text object itself is already active; only its first child is switched on, and the
    /// object pops to 0.7 scale in 0.2 s. Each burst hides the previous text object and schedules
    /// the next one 1.2 s later.
    /// </summary>
    void smashTextActive()
    {
        SoundManager.instance.playBlastSound();
        smashText.transform.GetChild(0).gameObject.SetActive(true);
        ScaleActionLoop(smashText,0.7f,0.2f,iTween.EaseType.easeInBounce,iTween.LoopType.none);
        Invoke("powTextActive",1.2f);
    }

    void powTextActive()
    {
        SoundManager.instance.playBlastSound();
        smashText.SetActive(false);
        powText.transform.GetChild(0).gameObject.SetActive(true);
        ScaleActionLoop(powText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
        Invoke("snapTextActive", 1.2f);
    }

    void snapTextActive()
    {
        SoundManager.instance.playBlastSound();
        powText.SetActive(false);
        snapText.transform.GetChild(0).gameObject.SetActive(true);
        ScaleActionLoop(snapText, 0.7f, 0.2f, iTween.EaseType.easeInBounce, iTween.LoopType.none);
        Invoke("snapTextDissAppear", 1.2f);
    }

    /// <summary>
    /// Ends the burst and hands control to the player by showing the three area buttons.
    /// </summary>
    void snapTextDissAppear()
    {
        snapText.SetActive(false);
        makingButtonsActive();
    }

    /// <summary>
    /// Activates the button objects as well as their Button components. makingButtonTrue below only
    /// re-enables the components, so a button whose object was hidden on click stays hidden.
    /// </summary>
    void makingButtonsActive()
    {
        floorButton.SetActive(true);
        sofaButton.SetActive(true);
        wallButton.SetActive(true);
        floorButton.GetComponent<Button>().enabled = true;
        sofaButton.GetComponent<Button>().enabled = true;
        wallButton.GetComponent<Button>().enabled = true;
    }

    void makingButtonTrue()
    {
        floorButton.GetComponent<Button>().enabled = true;
        sofaButton.GetComponent<Button>().enabled = true;
        wallButton.GetComponent<Button>().enabled = true;
    }
    /// <summary>
    /// Disables clicks on all three area buttons while a zoom or an area is running, so a second
    /// area cannot start on top of the first.
    /// </summary>
    void makingButtonFalse()
    {
        floorButton.GetComponent<Button>().enabled = false;
        sofaButton.GetComponent<Button>().enabled = false;
        wallButton.GetComponent<Button>().enabled = false;
    }
    /// <summary>
    /// The good-job banner slides in over 1 s, and the OK button starts 1.2 s later, so the button
    /// arrives after the banner.
    /// </summary>
    void goodjobMovesInn()
    {
        MoveActionLoop(goodJob, goodJobEndPoint, 1, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("okButtonMovesInn",1.2f);
    }

    void okButtonMovesInn()
    {
        MoveActionLoop(weldoneOkButton, okButtonEndPoint, 1, iTween.EaseType.linear, iTween.LoopType.none);
    }
    /// <summary>
    /// Creates a new loading-screen instance on each call and parents it under mainBackGround with
    /// worldPositionStays false, so it keeps its prefab-local layout inside the background.
    /// </summary>
    void openingLoadingScene()
    {
        GameObject obj=Instantiate(loadingScreen,new Vector3(0,0,0),Quaternion.identity);
        obj.transform.SetParent(mainBackGround.transform,false);
    }
    /// <summary>
    /// Two-stage exit for this object: a pop-up sound and a shrink toward 0.5 over 1 s, then, 0.5 s
    /// in, a second tween toward zero with the pop-out sound.
    /// </summary>
    void scaleOutPopUp()
    {
        SoundManager.instance.playPopUPSound();
        ScaleAction(this.gameObject, 0.5f, 1, iTween.EaseType.easeInBack);
        Invoke("scaleToZero",0.5f);
    }
    void scaleToZero()
    {
        SoundManager.instance.playPopoutSound();
        ScaleAction(this.gameObject,0,0.5f,iTween.EaseType.easeInBack);
    }

    //FLOOR-SCENE METHODS
    void startingFloorScene()
    {
        // Records which area is running. afterCheckingDone compares this exact string to decide
        // what was repaired, so the literals in both places must stay identical.
        GameManager.instance.subScene = "FloorScene";
        tubeComesInn();
    }
    void tubeComesInn()
    {
        tube.SetActive(true);
        MoveActionLoop(tube,tubeEndPoint,1,iTween.EaseType.linear,iTween.LoopType.none);
        // The tube's ApplicatorListener is switched on only after the 1 s entrance, so the tube
        // cannot be used while it is still sliding in.
        Invoke("tubeListenerOn",1);
    }
    void tubeListenerOn()
    {
        tube.GetComponent<ApplicatorListener>().enabled=true;
    }
    /// <summary>
    /// Sends the tube back to its end point, then 1 s later slides it out to tubeStartPoint.
    /// </summary>
    void tubeGoesEndPoint()
    {
        SoundManager.instance.playToolGoesSound();
        MoveActionLoop(tube,tubeEndPoint,0.8f,iTween.EaseType.linear,iTween.LoopType.none);
        Invoke("tubeGoesOut",1);
    }

    void tubeGoesOut()
    {
        MoveActionLoop(tube, tubeStartPoint, 0.5f, iTween.EaseType.easeInBack, iTween.LoopType.none);
    }

    /// <summary>
    /// Raises img's alpha by 0.02 per collision, so a glue layer starting at 0 is full after about
    /// 50 hits. The completion check sits inside the below-1 branch, so it fires once: on the hit
    /// that fills the second layer, after which neither layer can enter the branch again. Example:
    /// glue1 is full and glue2 is one step short; this hit fills glue2, both tests pass, the tube
    /// is disabled and leaves, and the first wood piece enters 1 s later.
    /// </summary>
    void colorIncreses(Image img)
    {
        if (img.color.a < 1)
        {
            img.color=new Vector4(img.color.r,img.color.g,img.color.b,img.color.a+0.02f);
            if (glue1.color.a>=1)
            {
                if (glue2.color.a>=1 )
                {
                    tube.GetComponent<ApplicatorListener>().enabled = false;
                    tubeGoesEndPoint();
                    Invoke("wood1ComesInn",1);
                }
            }
        }
    }

    /// <summary>
    /// Lowers img's alpha by 0.015 per call while it is above 0, so a fully opaque layer fades out
    /// in about 67 calls.
    /// </summary>
    void colorDecreses(Image img)
    {
        if (img.color.a>0)
        {
            img.color = new Vector4(img.color.r, img.color.g, img.color.b, img.color.a - 0.015f);
        }
    }

    /// <summary>
    /// The first wood piece slides in over 0.8 s; its hint hand and its listener are switched on 1
    /// s later.
    /// </summary>
    void wood1ComesInn()
    {
        MoveActionLoop(woodDrag1,woodEndPoint,0.8f,iTween.EaseType.linear,iTween.LoopType.none);
        Invoke("wood1ApplicatorOn",1);
    }

    /// <summary>
    /// The hint hand keeps looping toward wood1HandEndPoint until onCollisionWithWoodReplace1 hides
    /// it.
    /// </summary>
    void wood1ApplicatorOn()
    {
        wood1Hand.SetActive(true);
        MoveActionLoop(wood1Hand, wood1HandEndPoint, 1, iTween.EaseType.linear, iTween.LoopType.loop);
        woodDrag1.GetComponent<ApplicatorListener>().enabled = true;
    }

    /// <summary>
    /// The second wood piece uses the same woodEndPoint and gets no hint hand.
    /// </summary>
    void wood2ComesInn()
    {
        MoveActionLoop(woodDrag2,woodEndPoint,0.8f,iTween.EaseType.linear,iTween.LoopType.none);
        Invoke("wood2ApplicatorOn",1);
    }

    void wood2ApplicatorOn()
    {
        woodDrag2.GetComponent<ApplicatorListener>().enabled = true;
    }

    /// <summary>
    /// Nails appear one every 0.5 s, each with a placing sound, and the hammer enters after the
    /// fourth; nails needs at least four entries.
    /// </summary>
    void nail1Appear()
    {
        SoundManager.instance.playiItemPlacingSound();
        nails[0].SetActive(true);
        Invoke("nail2Appear",0.5f);
    }
    void nail2Appear()
    {
        SoundManager.instance.playiItemPlacingSound();
        nails[1].SetActive(true);
        Invoke("nail3Appear",0.5f);
    }
    void nail3Appear()
    {
        SoundManager.instance.playiItemPlacingSound();
        nails[2].SetActive(true);
        Invoke("nail4Appear",0.5f);
    }
    void nail4Appear()
    {
        SoundManager.instance.playiItemPlacingSound();
        nails[3].SetActive(true);
        Invoke("hammerComesInn", 0.5f);
    }

    /// <summary>
    /// The hammer slides in to hammerEndPoint, and 1 s later it moves on to the first nail
    /// position, where that nail's arrow is shown.
    /// </summary>
    void hammerComesInn()
    {
        hammer.SetActive(true);
        MoveActionLoop(hammer,hammerEndPoint,0.8f,iTween.EaseType.linear,iTween.LoopType.none);
        Invoke("hammerGoesPosition1",1);
    }


    /// <summary>
    /// Enables the hammer's listener and shows every nail arrow at once.
    /// </summary>
    void hammerApplicatorOn()
    {
        hammer.GetComponent<ApplicatorListener>().enabled = true;
        for (int i = 0; i < nailArrows.Length; i++)
        {
            nailArrows[i].SetActive(true);
        }
    }

    void hammerGoesPosition1()
    {
        MoveActionLoop(hammer, hammerEndPositions[0], 0.8f, iTween.EaseType.linear, iTween.LoopType.none);
        nailArrows[0].SetActive(true);
    }

    /// <summary>
    /// After the fourth nail the hammer returns to hammerEndPoint in 0.3 s and then leaves; the
    /// well-done screen follows 1.5 s after it starts leaving.
    /// </summary>
    void hammerComesEndPosition()
    {
        MoveActionLoop(hammer, hammerEndPoint, 0.3f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("hammerGoesOut",0.3f);
    }
    void hammerGoesOut()
    {
        MoveActionLoop(hammer, hammerStartPoint, 0.5f, iTween.EaseType.easeInBack, iTween.LoopType.none);
        Invoke("appearWeldoneScreen",1.5f);
    }
    /// <summary>
    /// Runs the strike scheduled 0.7 s after a tap: plays the hammer sound, hides the current
    /// nail's arrow, swaps that nail to nailSprite and resets the hammer's rotation. For nails 0 to
    /// 2 it then moves on to the next nail; on nail 3 it finishes the floor instead. Example: the
    /// second tap arrives with nailMoveCounter at 1, so nail 1 changes, the coroutine raises the
    /// counter to 2 and the hammer goes to hammerEndPositions[2]. A counter above 3 matches no
    /// branch and nothing happens.
    /// </summary>
    void hammerComesToPosition()
    {
        if (nailMoveCounter==0)
        {
            SoundManager.instance.playHammerSound();
            nailArrows[nailMoveCounter].SetActive(false);
            nails[nailMoveCounter].GetComponent<Image>().sprite = nailSprite;
            hammer.GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0, 0);
            StartCoroutine(hammerGoesToPosition());
        }
        else if (nailMoveCounter == 1)
        {
            SoundManager.instance.playHammerSound();
            nailArrows[nailMoveCounter].SetActive(false);
            nails[nailMoveCounter].GetComponent<Image>().sprite = nailSprite;
            hammer.GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0, 0);
            StartCoroutine(hammerGoesToPosition());
        }
        else if (nailMoveCounter == 2)
        {
            SoundManager.instance.playHammerSound();
            nailArrows[nailMoveCounter].SetActive(false);
            nails[nailMoveCounter].GetComponent<Image>().sprite = nailSprite;
            hammer.GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0, 0);
            StartCoroutine(hammerGoesToPosition());
        }
        else if (nailMoveCounter == 3)
        {
            SoundManager.instance.playHammerSound();
            nailArrows[nailMoveCounter].SetActive(false);
            nails[nailMoveCounter].GetComponent<Image>().sprite = nailSprite;
            hammer.GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0, 0);
            Invoke("hammerComesEndPosition",0.5f);
        }
        
    }

    /// <summary>
    /// Raises the counter before moving, so the target and the arrow belong to the next nail; the
    /// 0.1 s wait lets the strike show before the hammer leaves. nailFlag is set again last, so the
    /// next tap is accepted only after the hammer has been sent on.
    /// </summary>
    IEnumerator hammerGoesToPosition()
    {
        nailMoveCounter++;
        yield return new WaitForSeconds(0.1f);
        MoveActionLoop(hammer, hammerEndPositions[nailMoveCounter], 0.3f, iTween.EaseType.linear, iTween.LoopType.none);
        
        nailArrows[nailMoveCounter].SetActive(true);
        nailFlag = true;
    }

    /// <summary>
    /// Shared finish for all three areas; the banner and the OK button then slide in through
    /// goodjobMovesInn.
    /// </summary>
    void appearWeldoneScreen()
    {
        SoundManager.instance.playLevelEndSound();
        welldoneScreen.SetActive(true);
        Invoke("goodjobMovesInn",1);
    }

    //WALL-SCENE METHODS
    void startingWallScene()
    {
        GameManager.instance.subScene = "WallScene";
        drillMachineComesInn();
    }

    /// <summary>
    /// The drill enters over 0.8 s, and 1 s later it is enabled and both wall arrows are shown.
    /// </summary>
    void drillMachineComesInn()
    {
        drillMachine.SetActive(true);
        MoveActionLoop(drillMachine, drillEndPoint, 0.8f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("drillApplicatorOn", 1);
    }

    void drillApplicatorOn()
    {
        drillMachine.GetComponent<ApplicatorListener>().enabled = true;
        leftWallArrow.SetActive(true);
        rightWallArrow.SetActive(true);
    }

    /// <summary>
    /// The drill goes back to drillEndPoint and leaves 0.7 s later; the trowel enters 1 s after it
    /// starts leaving.
    /// </summary>
    void drillsEndPoint()
    {
        SoundManager.instance.playToolGoesSound();
        MoveActionLoop(drillMachine, drillEndPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("drillGoesOut", 0.7f);
    }

    void drillGoesOut()
    {
        MoveActionLoop(drillMachine, drillStartPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("gaugingTrowelComesInn",1);
    }

    /// <summary>
    /// The trowel enters at drillEndPoint, and the trowel and both brushes all leave to
    /// drillStartPoint, so moving those two points changes the path of every wall tool.
    /// </summary>
    void gaugingTrowelComesInn()
    {
        gaugingTrowel.SetActive(true);
        MoveActionLoop(gaugingTrowel, drillEndPoint, 0.8f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("trowelApplicatorOn", 1);
    }

    void trowelApplicatorOn()
    {
        gaugingTrowel.GetComponent<ApplicatorListener>().enabled = true;
    }

    void trowelEndPoint()
    {
        SoundManager.instance.playToolGoesSound();
        MoveActionLoop(gaugingTrowel, drillEndPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("trowelGoesOut", 0.7f);
    }

    void trowelGoesOut()
    {
        MoveActionLoop(gaugingTrowel, drillStartPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("greenBrushComesInn", 1);
    }

    /// <summary>
    /// The green brush enters at brushEndPoint; its listener is switched on 1 s later, after the
    /// entrance has finished.
    /// </summary>
    void greenBrushComesInn()
    {
        greenBrush.SetActive(true);
        MoveActionLoop(greenBrush, brushEndPoint, 0.8f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("greenBrushApplicatorOn", 1);
    }

    void greenBrushApplicatorOn()
    {
        greenBrush.GetComponent<ApplicatorListener>().enabled = true;
    }

    void greenBrushEndPoint()
    {
        SoundManager.instance.playToolGoesSound();
        MoveActionLoop(greenBrush, brushEndPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("greenBrushGoesOut", 0.7f);
    }

    void greenBrushGoesOut()
    {
        MoveActionLoop(greenBrush, drillStartPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("textureBrushComesInn", 1);
    }

    /// <summary>
    /// The texture brush follows the same pattern: it enters at brushEndPoint and is enabled after
    /// 1 s.
    /// </summary>
    void textureBrushComesInn()
    {
        textureBrush.SetActive(true);
        MoveActionLoop(textureBrush, brushEndPoint, 0.8f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("textureBrushApplicatorOn", 1);
    }

    void textureBrushApplicatorOn()
    {
        textureBrush.GetComponent<ApplicatorListener>().enabled = true;
    }

    void textureBrushEndPoint()
    {
        SoundManager.instance.playToolGoesSound();
        MoveActionLoop(textureBrush, brushEndPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("textureBrushGoesOut", 0.7f);
    }

    /// <summary>
    /// Last wall step: the texture brush leaves and the well-done screen appears 2 s later.
    /// </summary>
    void textureBrushGoesOut()
    {
        MoveActionLoop(textureBrush, drillStartPoint, 0.5f, iTween.EaseType.linear, iTween.LoopType.none);
        Invoke("appearWeldoneScreen", 2);
    }

    //SOFA-SCENE METHODS
    void startingSofaScene()
    {
        // itemsCounter is shared by several steps, so it is zeroed here before the three cushions
        // are counted; each later counting step also resets it to 0 when it reaches its target.
        GameManager.instance.subScene = "SofaScene";
        GameManager.instance.itemsCounter=0;
        sofaHandMovement();
    }

    /// <summary>
    /// The hint hand loops toward sofaHandEndPoint until the first cushion collision hides it.
    /// </summary>
    void sofaHandMovement()
    {
        sofaHand.SetActive(true);
        MoveActionLoop(sofaHand,sofaHandEndPoint,1,iTween.EaseType.linear,iTween.LoopType.loop);
    }

    /// <summary>
    /// Switches on both the wood's listener and its Collider2D; the wood hand reuses the sofa hint
    /// end point.
    /// </summary>
    void woodHandMovement()
    {
        woodHand.SetActive(true);
        sofaWood.GetComponent<ApplicatorListener>().enabled = true;
        sofaWood.GetComponent<Collider2D>().enabled = true;
        MoveActionLoop(woodHand, sofaHandEndPoint, 1, iTween.EaseType.linear, iTween.LoopType.loop);
    }
    /// <summary>
    /// Hides the wood piece at once; the delayed Destroy from onCollisionOfWood removes it a second
    /// later.
    /// </summary>
    void appearSpringHand()
    {
        springHand.SetActive(true);
        sofaWood.SetActive(false);
    }
    /// <summary>
    /// The wire hint hand ping-pongs until any wire match hides it.
    /// </summary>
    void openingSpringPopUp()
    {
        SoundManager.instance.playPopUPSound();
        springPopUp.SetActive(true);
        wireJoiningHand.SetActive(true);
        MoveActionLoop(wireJoiningHand,wireJoiningHandEndPoint,1,iTween.EaseType.linear,iTween.LoopType.pingPong);
    }

    /// <summary>
    /// Each seat slides to the same sofaSeatEndPoint and becomes draggable 1 s later; only the left
    /// seat gets the looping hint hand.
    /// </summary>
    void leftSofaSeatsCome()
    {
        leftSofaSeat.SetActive(true);
        MoveAction(leftSofaSeat,sofaSeatEndPoint,0.8f,iTween.EaseType.linear);
        Invoke("leftSofaSeatApplicatorOn", 1);
    }

    void leftSofaSeatApplicatorOn()
    {
        MoveActionLoop(sofaSeatHand, sofaSeatHandEndPoint, 1, iTween.EaseType.linear, iTween.LoopType.loop);
        leftSofaSeat.GetComponent<ApplicatorListener>().enabled=true;
        leftSofaSeat.GetComponent<Collider2D>().enabled=true;
    }
    void middleSofaSeatsCome()
    {
        middleSofaSeat.SetActive(true);
        MoveAction(middleSofaSeat, sofaSeatEndPoint, 0.8f, iTween.EaseType.linear);
        Invoke("middleSofaSeatApplicatorOn", 1);
    }
    void middleSofaSeatApplicatorOn()
    {
        middleSofaSeat.GetComponent<ApplicatorListener>().enabled = true;
        middleSofaSeat.GetComponent<Collider2D>().enabled = true;

    }
    void rightSofaSeatsCome()
    {
        rightSofaSeat.SetActive(true);
        MoveAction(rightSofaSeat, sofaSeatEndPoint, 0.8f, iTween.EaseType.linear);
        Invoke("rightSofaSeatApplicatorOn", 1);
    }
    void rightSofaSeatApplicatorOn()
    {
        rightSofaSeat.GetComponent<ApplicatorListener>().enabled = true;
        rightSofaSeat.GetComponent<Collider2D>().enabled = true;

    }
    /// <summary>
    /// The texture grid slides in over 1 s, and its arrows show halfway through.
    /// </summary>
    void textureGridComes()
    {
        textureGrid.SetActive(true);
        MoveAction(textureGrid,gridEndPoint,1,iTween.EaseType.linear);
        Invoke("textureArrowsAppear",0.5f);
    }

    void textureArrowsAppear()
    {
        for (int i = 0; i < textureArrows.Length; i++)
        {
            textureArrows[i].SetActive(true);
        }
    }

    /// <summary>
    /// The designed grid slides in, and its single arrow shows at once instead of waiting for the
    /// slide.
    /// </summary>
    void designedGridComes()
    {
        designedGrid.SetActive(true);
        MoveAction(designedGrid, gridEndPoint, 1, iTween.EaseType.linear);
        designedArrow.SetActive(true);
    }

    /// <summary>
    /// Turns on the particles of every area already marked repaired, so finished areas stay
    /// highlighted after the player returns to the room.
    /// </summary>
    void checkingActiveParticles()
    {
        if (wallRepair==1)
        {
            wallPointingParticles.SetActive(true);
        }
        if (floorRepair==1)
        {
            floorPointingParticles.SetActive(true);
        }
        if (sofaRepair==1)
        {
            sofaPointingParticles.SetActive(true);
        }
    }

    /// <summary>
    /// Hides all three area particle effects while an area or the final screens are shown.
    /// </summary>
    void deactivateParticles()
    {
        wallPointingParticles.SetActive(false);
        floorPointingParticles.SetActive(false);
        sofaPointingParticles.SetActive(false);
    }
    //after complition update on main scene
    void checkingAndReOpenScene()
    {
        // Hides every area, not only the one just finished. The room update waits 6.5 s, the same
        // delay each play*Scene method uses after opening a loading screen.
        floorScene.SetActive(false);
        wallScene.SetActive(false);
        sofaScene.SetActive(false);
        Invoke("afterCheckingDone",6.5f);
    }

    /// <summary>
    /// Resets the background zoom, then marks the area named by GameManager.subScene as repaired;
    /// only one of the three string tests can match. Example: after the wall, the counter rises,
    /// the wall's two damage children are hidden and its sprite becomes repairedWall. The button
    /// components are re-enabled here, but the clicked area's button object stays inactive, so that
    /// area cannot be chosen again. On the third completion the high-five appears 1 s later.
    /// </summary>
    void afterCheckingDone()
    {
        makingButtonTrue();
        mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
        mainBackGround.GetComponent<RectTransform>().position=new Vector3(0,0,0);
        if (GameManager.instance.subScene == "FloorScene")
        {
            sceneCompletionCounter++;
            SoundManager.instance.playSelectionSound();
            ParticleManger.instance.produceStartParticles(floorButton);
            floorPointingParticles.SetActive(true);
            damagedFloor.SetActive(false);
            floorRepair = 1;
            // Only the floor completion shows the ad.
            ShowAd();
        }
        if (GameManager.instance.subScene=="WallScene")
        {
            sceneCompletionCounter++;
            SoundManager.instance.playSelectionSound();
            ParticleManger.instance.produceStartParticles(wallButton);
            wallPointingParticles.SetActive(true);
            damagedWall.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            damagedWall.gameObject.transform.GetChild(1).gameObject.SetActive(false);
            damagedWall.sprite = repairedWall;
            wallRepair = 1;
        }
        if (GameManager.instance.subScene=="SofaScene")
        {
            sceneCompletionCounter++;
            SoundManager.instance.playSelectionSound();
            ParticleManger.instance.produceStartParticles(sofaButton);
            sofaPointingParticles.SetActive(true);
            // Every damaged sofa part is hidden, whatever the length of damagedSofaParts.
            for (int i = 0; i < damagedSofaParts.Length; i++)
            {
                damagedSofaParts[i].SetActive(false);
            }
            sofaRepair = 1;
        }
        checkingActiveParticles();
        if (sceneCompletionCounter>=3)
        {
            Invoke("appearHighFive",1);
        }
    }
    /// <summary>
    /// Swaps the character's normal right arm for the high-five object; onClickHifFive swaps them
    /// back.
    /// </summary>
    void appearHighFive()
    {
        rightArm.SetActive(false);
        highFive.SetActive(true);

    }

    void appearCongratulationScreen()
    {
        // Clapping is turned on here and turned off again by onClickCongratulationButton.
        SoundManager.instance.playClappingVoice(true);
        congratulationScreen.SetActive(true);
    }

    //ON CLICK METHODS
    public void onclickWeldoneOkButton()
    {
        // Closing the well-done screen opens a loading screen and, through checkingAndReOpenScene,
        // schedules afterCheckingDone 6.5 s later.
        SoundManager.instance.PlayButtonClickSound();
        welldoneScreen.SetActive(false);
        openingLoadingScene();
        checkingAndReOpenScene();
    }
    public void onClickDamgedFloor()
    {
        // Zooms toward the floor: the background moves to floorZoomEndPoint and scales to 1.7 over
        // 1.5 s, and the area opens at 1.8 s, after the zoom has finished.
        SoundManager.instance.playLevelStartSound();
        floorButton.SetActive(false);
        makingButtonFalse();
        MoveAction(mainBackGround,floorZoomEndPoint,1.5f,iTween.EaseType.linear);
        ScaleAction(mainBackGround,1.7f,1.5f,iTween.EaseType.linear);
        Invoke("playFloorScene",1.8f);
    }

    public void playFloorScene()
    {
        // Undoes the zoom at once, then covers the room with a loading screen and starts the floor
        // steps 6.5 s later.
        mainBackGround.GetComponent<RectTransform>().position = new Vector3(0,0,0);
        mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
        floorButton.GetComponent<Button>().enabled = false;
        deactivateParticles();
        openingLoadingScene();
        floorScene.SetActive(true);
        Invoke("startingFloorScene",6.5f);
    }
    public void onCollisionTubeWithFloor()
    {
        // Glue collisions are routed by GameManager.currentItemName; a name other than glue1 or
        // glue2 changes nothing.
        if (GameManager.instance.currentItemName=="glue1")
        {
            colorIncreses(glue1);
        }
        if (GameManager.instance.currentItemName=="glue2")
        {
            colorIncreses(glue2);
        }
    }

    public void onCollisionWithWoodReplace1()
    {
        // The first wood piece is placed: its hint hand is hidden and the second piece enters 0.5
        // s later.
        SoundManager.instance.playCollisionSound();
        wood1Hand.SetActive(false);
        Invoke("wood2ComesInn", 0.5f);
    }
    public void onCollisionWithWoodReplace2()
    {
        // The second wood piece is placed, and the nails start appearing 1 s later.
        SoundManager.instance.playCollisionSound();
        Invoke("nail1Appear", 1f);
    }

    public void onClickHammerPointerDown()
    {
        // Starts a swing to 20 degrees over 0.5 s; the strike itself runs at 0.7 s, just after the
        // swing ends.
        if (nailFlag==true)
        {
            RotateAction(hammer,20,0.5f,iTween.EaseType.linear);
            Invoke("hammerComesToPosition", 0.7f);
            nailFlag = false;

        }
    }

    public void onClickDamgedWall()
    {
        // Same zoom as the floor, but toward wallZoomEndPoint and to a scale of 2.
        SoundManager.instance.playLevelStartSound();
        wallButton.SetActive(false);
        makingButtonFalse();
        MoveAction(mainBackGround, wallZoomEndPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 2f, 1.5f, iTween.EaseType.linear);
        Invoke("playWallScene", 1.8f);
    }

    public void playWallScene()
    {
        mainBackGround.GetComponent<RectTransform>().position = new Vector3(0, 0, 0);
        mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        wallButton.GetComponent<Button>().enabled = false;
        deactivateParticles();
        openingLoadingScene();
        wallScene.SetActive(true);
        Invoke("startingWallScene", 6.5f);
    }

    public void drillBeginDrag()
    {
        // Resumes any paused tween on the drill and adds a ping-pong rotation between its angle
        // and -2 degrees every 0.3 s while it is dragged; drillEndDrag pauses it again and stops
        // the sound.
        SoundManager.instance.playDrillrVoice(true);
        iTween.Resume(drillMachine);
        RotateActionLoop(drillMachine,-2,0.3f,iTween.EaseType.linear,iTween.LoopType.pingPong);
    }
    public void drillEndDrag()
    {
        SoundManager.instance.playDrillrVoice(false);
        iTween.Pause(drillMachine);
    }

    public void onCollisionWithDrillMachine()
    {
        // Every drill collision hides both arrows. The step ends only once the shared itemsCounter
        // has reached 2; then the counter is reset, the drill is frozen and disabled, and it
        // leaves 0.5 s later.
        SoundManager.instance.playCollisionSound();
        leftWallArrow.SetActive(false);
        rightWallArrow.SetActive(false);
        if (GameManager.instance.itemsCounter>=2)
        {
            GameManager.instance.itemsCounter=0;
            iTween.Pause(drillMachine);
            drillMachine.GetComponent<ApplicatorListener>().enabled=false;
            SoundManager.instance.playDrillrVoice(false);
            Invoke("drillsEndPoint",0.5f);
        }
    }
    public void trowelBeginDrag()
    {
        // Makes layer 0 the only visible mask layer and allows mask drawing while the trowel is
        // held; trowelEndDrag turns drawing off again.
        if (trowelFlag==true)
        {
            progressBarInn();
            trowelFlag = false;
        }
        rawImages[2].gameObject.SetActive(false);
        rawImages[1].gameObject.SetActive(false);
        rawImages[0].gameObject.SetActive(true);
        GameManager.instance.canDrawMask = true;
    }
    public void trowelEndDrag()
    {
        GameManager.instance.canDrawMask = false;
    }
    
    public void onCollisionTrowelWithWall()
    {
        // Each trowel hit adds 0.006, so an empty bar is full after 167 hits (1 / 0.006 is about
        // 166.7). fillAmount is clamped to 1, so the test is met exactly at full. Then drawing
        // stops, masking is told to clear its render, the cemented wall is shown, the bar leaves,
        // and the trowel is disabled and sent out 0.5 s later.
        powerBar.fillAmount += 0.006f;
        if (powerBar.fillAmount>=1)
        {
            GameManager.instance.canDrawMask = false;
            masking.shouldClearRender = true;
            cementedWall.gameObject.SetActive(true);
            progressBarOut();
            gaugingTrowel.GetComponent<ApplicatorListener>().enabled = false;
            Invoke("trowelEndPoint",0.5f);
        }
    }

    public void greenBrushBeginDrag()
    {
        // Same as the trowel, but with layer 1 as the only visible layer.
        if (greenBrushFlag == true)
        {
            progressBarInn();
            greenBrushFlag = false;
        }
        rawImages[2].gameObject.SetActive(false);
        rawImages[0].gameObject.SetActive(false);
        rawImages[1].gameObject.SetActive(true);
        GameManager.instance.canDrawMask = true;
    }
    public void greenBrushEndDrag()
    {
        GameManager.instance.canDrawMask = false;
    }

    public void onCollisionGreenBrushWithWall()
    {
        // Same fill rule as the trowel; when full it shows greenWall and hands over to the texture
        // brush.
        powerBar.fillAmount += 0.006f;
        if (powerBar.fillAmount >= 1)
        {
            GameManager.instance.canDrawMask = false;
            masking.shouldClearRender = true;
            greenWall.gameObject.SetActive(true);
            progressBarOut();
            greenBrush.GetComponent<ApplicatorListener>().enabled = false;
            Invoke("greenBrushEndPoint", 0.5f);
        }
    }
    public void textureBrushBeginDrag()
    {
        // Shows layers 1 and 2 together while the texture brush draws.
        if (textureBrushFlag == true)
        {
            progressBarInn();
            textureBrushFlag = false;
        }
        rawImages[0].gameObject.SetActive(false);
        rawImages[1].gameObject.SetActive(true);
        rawImages[2].gameObject.SetActive(true);
        GameManager.instance.canDrawMask = true;
    }
    public void textureBrushEndDrag()
    {
        GameManager.instance.canDrawMask = false;
    }
    public void onCollisionWithYellowBrushWithWall()
    {
        // Same fill rule; when full it shows yellowWall and leads to the well-done screen through
        // textureBrushGoesOut.
        powerBar.fillAmount += 0.006f;
        if (powerBar.fillAmount >= 1)
        {
            GameManager.instance.canDrawMask = false;
            masking.shouldClearRender = true;
            yellowWall.gameObject.SetActive(true);
            progressBarOut();
            textureBrush.GetComponent<ApplicatorListener>().enabled = false;
            Invoke("textureBrushEndPoint", 0.5f);
        }
    }
    
   
    //SOFA SCENE ON CLICK METHODS
    public void onClickDamgedSofa()
    {
        // The sofa zoom uses a scale of 1.7, the same as the floor.
        SoundManager.instance.playLevelStartSound();
        sofaButton.SetActive(false);
        makingButtonFalse();
        MoveAction(mainBackGround, sofaZoomEndPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 1.7f, 1.5f, iTween.EaseType.linear);
        Invoke("playSofaScene", 1.8f);
    }

    public void playSofaScene()
    {
        mainBackGround.GetComponent<RectTransform>().position = new Vector3(0, 0, 0);
        mainBackGround.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        sofaButton.GetComponent<Button>().enabled = false;
        deactivateParticles();
        openingLoadingScene();
        sofaScene.SetActive(true); 
        Invoke("startingSofaScene", 6.5f);
    }

    public void onCollisionWithSofaCollider()
    {
        // Each collision hides the hint hand, sends the cushion named by currentItemName off to
        // sofaEndPoint and destroys it 2 s later. The counter rises on every call, even when the
        // name matches none of the three, and the wood step starts 1 s after the third.
        SoundManager.instance.playPopoutSound();
        sofaHand.SetActive(false);
        if (GameManager.instance.currentItemName=="LeftSofa")
        {
            leftSofa.GetComponent<ApplicatorListener>().enabled=false;
            MoveAction(leftSofa,sofaEndPoint,1,iTween.EaseType.easeInBack);
            Destroy(leftSofa,2);
        }
        if (GameManager.instance.currentItemName == "RightSofa")
        {
            rightSofa.GetComponent<ApplicatorListener>().enabled = false;
            MoveAction(rightSofa, sofaEndPoint, 1, iTween.EaseType.easeInBack);
            Destroy(rightSofa, 2);
        }
        if (GameManager.instance.currentItemName == "MiddleSofa")
        {
            middleSofa.GetComponent<ApplicatorListener>().enabled = false;
            MoveAction(middleSofa, sofaEndPoint, 1, iTween.EaseType.easeInBack);
            Destroy(middleSofa, 2);
        }
        GameManager.instance.itemsCounter++;
        if (GameManager.instance.itemsCounter>=3)
        {
            GameManager.instance.itemsCounter=0;
            Invoke("woodHandMovement",1);
        }
    }

    public void sofaWoodBeginDrag()
    {
        // Hides the extra springs as soon as the wood is dragged.
        for (int i = 0; i < extraSprings.Length; i++)
        {
            extraSprings[i].SetActive(false);
        }
    }
    public void onCollisionOfWood()
    {
        // The wood is placed: it is disabled, slides off, is destroyed 2 s later, and the spring
        // hand appears after 1 s.
        SoundManager.instance.playCollisionSound();
        woodHand.SetActive(false);
        sofaWood.GetComponent<ApplicatorListener>().enabled = false;
        MoveAction(sofaWood, sofaEndPoint, 1, iTween.EaseType.easeInBack);
        Destroy(sofaWood, 2);
        Invoke("appearSpringHand",1);
    }

    public void springPointerDown()
    {
        // Only the first press counts, because springFlag is never set back, so the pop-up opens
        // once.
        if (springFlag==true)
        {
            SoundManager.instance.PlayButtonClickSound();
            springHand.SetActive(false);
            Invoke("openingSpringPopUp", 0.5f);
            springFlag = false;
        }
    }
    public void onCollisionGreenWithGreen()
    {
        // Any match hides the hint, but the sprite swap and the count run once per pair. The third
        // different pair, whichever it is, resets the counter, restores every sofa spring sprite,
        // shrinks the pop-up to zero and brings in the left seat 0.5 s later. Example: yellow,
        // then purple, then green takes the counter to 1, 2 and 3, and this green call finishes
        // the step.
        wireJoiningHand.SetActive(false);
        if (spring1Flag==true)
        {
            SoundManager.instance.playCurrentVoice(false);
            springWire1.GetComponent<Image>().sprite = springWireSprite[0];
            GameManager.instance.itemsCounter++;
            if (GameManager.instance.itemsCounter >= 3)
            {
                GameManager.instance.itemsCounter = 0;
                springsRepair();
                ScaleAction(springPopUp, 0, 0.5f, iTween.EaseType.easeInBack);
                Invoke("leftSofaSeatsCome", 0.5f);
            }
            spring1Flag = false;
        }
        
    }
    public void onCollisionYellowWithYellow()
    {
        // Yellow pair, counted like the green pair but using springWireSprite[1]; springWireSprite
        // needs three entries.
        wireJoiningHand.SetActive(false);
        if (spring2Flag)
        {
            SoundManager.instance.playCurrentVoice(false);
            springWire2.GetComponent<Image>().sprite = springWireSprite[1];
            GameManager.instance.itemsCounter++;
            if (GameManager.instance.itemsCounter >= 3)
            {
                GameManager.instance.itemsCounter = 0;
                springsRepair();
                ScaleAction(springPopUp, 0, 0.5f, iTween.EaseType.easeInBack);
                Invoke("leftSofaSeatsCome", 0.5f);
            }
            spring2Flag = false;
        }
        
    }
    public void onCollisionPurpleWithPurple()
    {
        // Purple pair, using springWireSprite[2], and counted the same way.
        wireJoiningHand.SetActive(false);
        if (spring3Flag==true)
        {
            SoundManager.instance.playCurrentVoice(false);
            springWire3.GetComponent<Image>().sprite = springWireSprite[2];
            GameManager.instance.itemsCounter++;
            if (GameManager.instance.itemsCounter >= 3)
            {
                GameManager.instance.itemsCounter = 0;
                springsRepair();
                ScaleAction(springPopUp, 0, 0.5f, iTween.EaseType.easeInBack);
                Invoke("leftSofaSeatsCome", 0.5f);
            }
            spring3Flag = false;
        } 
    }

    void springsRepair()
    {
        // Replaces the image of every entry in sofaSprings with originalSpring.
        for (int i = 0; i < sofaSprings.Length; i++)
        {
            sofaSprings[i].sprite=originalSpring;
        }
    }
    public void onCollisionOfLeftSofaSeat()
    {
        // Seats are placed in a fixed order (left, middle, right), each starting the next 0.5 s
        // later; the seat hint hand is hidden after the first.
        SoundManager.instance.playCollisionSound();
        sofaSeatHand.SetActive(false);
        leftSofaSeat.GetComponent<ApplicatorListener>().enabled = false;
        Invoke("middleSofaSeatsCome", 0.5f);
    }
    public void onCollisionOfMiddleSofaSeat()
    {
        SoundManager.instance.playCollisionSound();
        middleSofaSeat.GetComponent<ApplicatorListener>().enabled = false;
        Invoke("rightSofaSeatsCome", 0.5f);
    }
    public void onCollisionOfRightSofaSeat()
    {
        // The last seat brings in the texture grid.
        SoundManager.instance.playCollisionSound();
        rightSofaSeat.GetComponent<ApplicatorListener>().enabled = false;
        Invoke("textureGridComes", 0.5f);
    }
    public void onCollisionWithTextures()
    {
        // The OK button appears on the fourth texture hit; itemsCounter was last zeroed when the
        // spring step finished.
        GameManager.instance.itemsCounter++;
        if (GameManager.instance.itemsCounter >= 4)
        {
            GameManager.instance.itemsCounter = 0;
            textureOkButton.SetActive(true);
        }
    }
    public void onCollisionWithdesignedTextures()
    {
        // With a threshold of 1, the first designed-texture hit shows its OK button.
        GameManager.instance.itemsCounter++;
        if (GameManager.instance.itemsCounter >= 1)
        {
            GameManager.instance.itemsCounter = 0;
            designedTextureOkButton.SetActive(true);
        }
    }
    public void onClickTextureButton()
    {
        // The grid leaves over 0.5 s, its arrows are hidden, and the designed grid comes in 1 s
        // after the click.
        MoveAction(textureGrid,gridStartPoint,0.5f,iTween.EaseType.easeInBack);
        for (int i = 0; i < textureArrows.Length; i++)
        {
            textureArrows[i].SetActive(false);
        }
        Invoke("designedGridComes",1);
    }
    public void onClickDesignedButton()
    {
        // The well-done screen appears 2 s after the designed grid starts leaving.
        MoveAction(designedGrid, gridStartPoint, 0.5f, iTween.EaseType.easeInBack);
        designedArrow.SetActive(false);
        Invoke("appearWeldoneScreen", 2);
    }
    public void onClickHifFive()
    {
        // Hides the high-five, restores the normal arm, clears the area particles and shows the
        // congratulation screen 0.5 s later.
        SoundManager.instance.playHighFiveSound();
        highFive.SetActive(false);
        rightArm.SetActive(true);
        deactivateParticles();
        Invoke("appearCongratulationScreen", 0.5f);
    }
    public void onClickCongratulationButton()
    {
        SoundManager.instance.playClappingVoice(false);
        // Raises the saved levelselection value to at least 4 and never lowers it: a stored 2
        // becomes 4, a stored 6 stays 6, and a key not yet saved reads as 0 and becomes 4. Then
        // the scene is replaced with the selection screen.
        if (PlayerPrefs.GetInt("levelselection") < 4)
        {
            PlayerPrefs.SetInt("levelselection", 4);
        }
        NavigationManager.instance.ReplaceScene(GameScene.SELECTION);
    }
}

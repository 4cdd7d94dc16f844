/*
 * Runs the level-selection screen. 0.2 seconds after Start it starts looping tweens on the title
 * and clouds, picks an outfit number different from the last one, unlocks level buttons from saved
 * progress, dresses and walks the character, and calls the interstitial method. The walk lasts 3
 * seconds; after it the walk animation stops, and 2 seconds later the arm animation stops and the
 * shield is hidden, all chained through Invoke timers. Each public play method locks every level
 * button, zooms and scales the background toward that level's point over 1.5 seconds, stores the
 * level in levelPlay and lets levelStart replace the scene when the zoom ends. Outfit choices are
 * written into GameManager.instance's selected fields as well as onto the Image components, and
 * all tweens go through small helpers that build iTween hashtables.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SelectionView : MonoBehaviour
{

    /// <summary>
    /// Panel that the play methods move toward a level zoom point while scaling it to 1.4 over 1.5
    /// seconds.
    /// </summary>
    public GameObject mainBackGround;
    public GameObject title;

    /// <summary>
    /// Move targets for the five play methods, in order from the kitchen level to the pool level;
    /// MoveAction reads only their world x and y.
    /// </summary>
    public RectTransform level1ZoomPoint;
    public RectTransform level2ZoomPoint;
    public RectTransform level3ZoomPoint;
    public RectTransform level4ZoomPoint;
    public RectTransform level5ZoomPoint;

    /// <summary>
    /// Level buttons by index. levelOpen enables buttons[0] up to buttons[n] for saved progress n,
    /// every play method disables all of them, and levelCharacterPositioning uses indices 0 to 4 as
    /// parents, so at least five entries are expected. Each entry needs a Button component, because
    /// GetComponent&lt;Button&gt;() is used without a check.
    /// </summary>
    public GameObject[] buttons;
    /// <summary>
    /// Lock overlays paired by index with buttons; levelOpen hides the lock of each button it
    /// enables.
    /// </summary>
    public GameObject[] buttonlock;

    /// <summary>
    /// Cloud layer moved toward cloudsEndPoint in a repeating 30-second pass that jumps back to its
    /// start each cycle.
    /// </summary>
    public GameObject clouds;
    public RectTransform cloudsEndPoint;

    /// <summary>
    /// Character that walks to characterEndPoint for 3 seconds after it is dressed;
    /// characterAnimation receives the stop calls, and Shield is hidden at the end of that
    /// sequence.
    /// </summary>
    public GameObject character;
    public GameObject Shield;
    public RectTransform characterEndPoint;
    public CharacterAnimation characterAnimation;

    /// <summary>
    /// Image parts of the walking character. SetCharacter gives each one a sprite from the matching
    /// selected item, and the left and right parts of a pair share one sprite.
    /// </summary>
    public Image body, hairs, dress, leftLeg, rightLeg, leftHand, rightHand, leftShoes, rightShoes,
    leftUpperArm, rightUpperArm, leftLowerArm, rightLowerArm, highFive, leftArmDress, rightArmDress, highFiveDress, face;

    /// <summary>
    /// Five slots and five figures used by levelCharacterPositioning, which places each
    /// characters[k] at a characterPositions[j] in one of four fixed orders.
    /// </summary>
    public Transform[] characterPositions;

    public GameObject[] characters;

    /// <summary>
    /// Outfit number 1 to 4 chosen in SetViewContents; the initial 1 is replaced before
    /// SetCharacter reads it.
    /// </summary>
    int lastCharacterSelected = 1;

    /// <summary>
    /// Level picked by a play method, 1 to 5. It stays -1 until a button is pressed, and levelStart
    /// changes scene only for 1 to 5.
    /// </summary>
    int levelPlay = -1;

    // Use this for initialization
    void Start()
    {

        // Both calls are deferred by 0.2 seconds through Invoke, which finds methods by their name
        // string. Renaming SetViewContents or ShowAd without changing these strings gives no
        // compile error, and the methods no longer run.
        Invoke("SetViewContents", 0.2f);


        Invoke("ShowAd", 0.2f);


    }

    // Update is called once per frame
    void Update()
    {



    }

    void ShowAd()
    {
        // Passes the string "Main" to the shared ShowCharboostMethods instance; this screen does
        // nothing with a result.
        ShowCharboostMethods.instance.showCharboostInterstitial("Main");

    }

    /// <summary>
    /// GenrateRandomforSingleNo must set lastCharacterSelected before SetCharacter uses it.
    /// SetCharacter in turn starts the walk and its stop timers, so the title and cloud tweens
    /// begin slightly ahead of the character.
    /// </summary>
    void SetViewContents()
    {
        titleMovement();
        cloudsMovement();
        // Reads the previous outfit from GameManager, and GenrateRandomforSingleNo writes the new
        // one back, so this screen never shows the outfit it showed last time. For example, a last
        // value of 3 gives 1, 2 or 4.
        lastCharacterSelected = GenrateRandomforSingleNo(GameManager.instance.lastCharacter);
        levelOpen();
        SetCharacter(lastCharacterSelected);
    }

    /// <summary>
    /// Draws until it gets a value other than number, redrawing through recursion. A number outside
    /// 1 to 4 can never match, so the first draw is accepted.
    /// </summary>
    int GenrateRandomforSingleNo(int number)
    {
        // Unity's integer Random.Range excludes the upper bound, so this yields 1, 2, 3 or 4,
        // matching the four outfit cases in SetCharacter.
        int randNum = Random .Range(1,   5);
        if (randNum == number)
        {
            return GenrateRandomforSingleNo(number);
        }
        else
        {
            // Saving here rather than in the caller records each accepted draw as the new last
            // character.
            GameManager.instance.lastCharacter = randNum;
            return randNum;
        }

    }

    /// <summary>
    /// Dresses the character with outfit selected. Case k takes index k-1 from each GameManager
    /// item list, stores the item in the matching selected field and loads its in-game image with
    /// Resources.Load&lt;Sprite&gt;. Every list therefore needs at least four entries, and each
    /// must be a BaseItem, because the as cast gives null otherwise and the next call would throw.
    /// The walk starts only after every part is set.
    /// </summary>
    void SetCharacter(int selected)
    {


        switch (selected)
        {
            case 1:


                GameManager.instance.selectedBody = GameManager.instance.bodyDataList[0] as BaseItem;
                // getInGameImageName gives a path under a Resources folder. If no sprite is found
                // there, Resources.Load returns null and the Image gets a null sprite.
                body.sprite = Resources.Load<Sprite>(GameManager.instance.selectedBody.getInGameImageName());

                GameManager.instance.selectedHairs = GameManager.instance.hairsDataList[0] as BaseItem;
                hairs.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHairs.getInGameImageName());

                GameManager.instance.selectedDress = GameManager.instance.dressDataList[0] as BaseItem;
                dress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedDress.getInGameImageName());

                GameManager.instance.selectedLegs = GameManager.instance.legsDataList[0] as BaseItem;
                leftLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());
                // Both legs use the same sprite. Hands, shoes, upper arms, lower arms and arm
                // dresses follow the same pattern below.
                rightLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());

                GameManager.instance.selectedHands = GameManager.instance.handsDataList[0] as BaseItem;
                leftHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());
                rightHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());

                GameManager.instance.selectedShoes = GameManager.instance.shoesDataList[0] as BaseItem;
                leftShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());
                rightShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());

                GameManager.instance.selectedUpperArm = GameManager.instance.upperArmDataList[0] as BaseItem;
                leftUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());
                rightUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());



                GameManager.instance.selectedLowerArm = GameManager.instance.lowerArmDataList[0] as BaseItem;
                leftLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());
                rightLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());


                GameManager.instance.selectedHighFive = GameManager.instance.highFiveDataList[0] as BaseItem;
                highFive.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFive.getInGameImageName());

                GameManager.instance.selectedHighFiveDress = GameManager.instance.highFiveDressDataList[0] as BaseItem;
                highFiveDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFiveDress.getInGameImageName());

                GameManager.instance.selectedArmDress = GameManager.instance.armDressDataList[0] as BaseItem;
                leftArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());
                rightArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());

                GameManager.instance.selectedFace = GameManager.instance.faceDataList[0] as BaseItem;
                face.sprite = Resources.Load<Sprite>(GameManager.instance.selectedFace.getInGameImageName());




                break;
            // Same assignments as case 1 with index 1; cases 3 and 4 use indices 2 and 3.
            case 2:

                GameManager.instance.selectedBody = GameManager.instance.bodyDataList[1] as BaseItem;
                body.sprite = Resources.Load<Sprite>(GameManager.instance.selectedBody.getInGameImageName());

                GameManager.instance.selectedHairs = GameManager.instance.hairsDataList[1] as BaseItem;
                hairs.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHairs.getInGameImageName());

                GameManager.instance.selectedDress = GameManager.instance.dressDataList[1] as BaseItem;
                dress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedDress.getInGameImageName());

                GameManager.instance.selectedLegs = GameManager.instance.legsDataList[1] as BaseItem;
                leftLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());
                rightLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());

                GameManager.instance.selectedHands = GameManager.instance.handsDataList[1] as BaseItem;
                leftHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());
                rightHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());

                GameManager.instance.selectedShoes = GameManager.instance.shoesDataList[1] as BaseItem;
                leftShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());
                rightShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());

                GameManager.instance.selectedUpperArm = GameManager.instance.upperArmDataList[1] as BaseItem;
                leftUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());
                rightUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());



                GameManager.instance.selectedLowerArm = GameManager.instance.lowerArmDataList[1] as BaseItem;
                leftLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());
                rightLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());


                GameManager.instance.selectedHighFive = GameManager.instance.highFiveDataList[1] as BaseItem;
                highFive.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFive.getInGameImageName());

                GameManager.instance.selectedHighFiveDress = GameManager.instance.highFiveDressDataList[1] as BaseItem;
                highFiveDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFiveDress.getInGameImageName());

                GameManager.instance.selectedArmDress = GameManager.instance.armDressDataList[1] as BaseItem;
                leftArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());
                rightArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());

                GameManager.instance.selectedFace = GameManager.instance.faceDataList[1] as BaseItem;
                face.sprite = Resources.Load<Sprite>(GameManager.instance.selectedFace.getInGameImageName());


                break;
            case 3:


                GameManager.instance.selectedBody = GameManager.instance.bodyDataList[2] as BaseItem;
                body.sprite = Resources.Load<Sprite>(GameManager.instance.selectedBody.getInGameImageName());

                GameManager.instance.selectedHairs = GameManager.instance.hairsDataList[2] as BaseItem;
                hairs.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHairs.getInGameImageName());

                GameManager.instance.selectedDress = GameManager.instance.dressDataList[2] as BaseItem;
                dress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedDress.getInGameImageName());

                GameManager.instance.selectedLegs = GameManager.instance.legsDataList[2] as BaseItem;
                leftLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());
                rightLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());

                GameManager.instance.selectedHands = GameManager.instance.handsDataList[2] as BaseItem;
                leftHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());
                rightHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());

                GameManager.instance.selectedShoes = GameManager.instance.shoesDataList[2] as BaseItem;
                leftShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());
                rightShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());

                GameManager.instance.selectedUpperArm = GameManager.instance.upperArmDataList[2] as BaseItem;
                leftUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());
                rightUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());



                GameManager.instance.selectedLowerArm = GameManager.instance.lowerArmDataList[2] as BaseItem;
                leftLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());
                rightLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());


                GameManager.instance.selectedHighFive = GameManager.instance.highFiveDataList[2] as BaseItem;
                highFive.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFive.getInGameImageName());

                GameManager.instance.selectedHighFiveDress = GameManager.instance.highFiveDressDataList[2] as BaseItem;
                highFiveDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFiveDress.getInGameImageName());

                GameManager.instance.selectedArmDress = GameManager.instance.armDressDataList[2] as BaseItem;
                leftArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());
                rightArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());

                GameManager.instance.selectedFace = GameManager.instance.faceDataList[2] as BaseItem;
                face.sprite = Resources.Load<Sprite>(GameManager.instance.selectedFace.getInGameImageName());


                break;
            case 4:


                GameManager.instance.selectedBody = GameManager.instance.bodyDataList[3] as BaseItem;
                body.sprite = Resources.Load<Sprite>(GameManager.instance.selectedBody.getInGameImageName());

                GameManager.instance.selectedHairs = GameManager.instance.hairsDataList[3] as BaseItem;
                hairs.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHairs.getInGameImageName());

                GameManager.instance.selectedDress = GameManager.instance.dressDataList[3] as BaseItem;
                dress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedDress.getInGameImageName());

                GameManager.instance.selectedLegs = GameManager.instance.legsDataList[3] as BaseItem;
                leftLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());
                rightLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());

                GameManager.instance.selectedHands = GameManager.instance.handsDataList[3] as BaseItem;
                leftHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());
                rightHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());

                GameManager.instance.selectedShoes = GameManager.instance.shoesDataList[3] as BaseItem;
                leftShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());
                rightShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());

                GameManager.instance.selectedUpperArm = GameManager.instance.upperArmDataList[3] as BaseItem;
                leftUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());
                rightUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());



                GameManager.instance.selectedLowerArm = GameManager.instance.lowerArmDataList[3] as BaseItem;
                leftLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());
                rightLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());


                GameManager.instance.selectedHighFive = GameManager.instance.highFiveDataList[3] as BaseItem;
                highFive.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFive.getInGameImageName());

                GameManager.instance.selectedHighFiveDress = GameManager.instance.highFiveDressDataList[3] as BaseItem;
                highFiveDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFiveDress.getInGameImageName());

                GameManager.instance.selectedArmDress = GameManager.instance.armDressDataList[3] as BaseItem;
                leftArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());
                rightArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());

                GameManager.instance.selectedFace = GameManager.instance.faceDataList[3] as BaseItem;
                face.sprite = Resources.Load<Sprite>(GameManager.instance.selectedFace.getInGameImageName());


                break;
            // Any value other than 1 to 4 gets the index 0 items, the same as case 1, so the
            // character is still dressed.
            default:

                GameManager.instance.selectedBody = GameManager.instance.bodyDataList[0] as BaseItem;
                body.sprite = Resources.Load<Sprite>(GameManager.instance.selectedBody.getInGameImageName());

                GameManager.instance.selectedHairs = GameManager.instance.hairsDataList[0] as BaseItem;
                hairs.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHairs.getInGameImageName());

                GameManager.instance.selectedDress = GameManager.instance.dressDataList[0] as BaseItem;
                dress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedDress.getInGameImageName());

                GameManager.instance.selectedLegs = GameManager.instance.legsDataList[0] as BaseItem;
                leftLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());
                rightLeg.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLegs.getInGameImageName());

                GameManager.instance.selectedHands = GameManager.instance.handsDataList[0] as BaseItem;
                leftHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());
                rightHand.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHands.getInGameImageName());

                GameManager.instance.selectedShoes = GameManager.instance.shoesDataList[0] as BaseItem;
                leftShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());
                rightShoes.sprite = Resources.Load<Sprite>(GameManager.instance.selectedShoes.getInGameImageName());

                GameManager.instance.selectedUpperArm = GameManager.instance.upperArmDataList[0] as BaseItem;
                leftUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());
                rightUpperArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedUpperArm.getInGameImageName());



                GameManager.instance.selectedLowerArm = GameManager.instance.lowerArmDataList[0] as BaseItem;
                leftLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());
                rightLowerArm.sprite = Resources.Load<Sprite>(GameManager.instance.selectedLowerArm.getInGameImageName());


                GameManager.instance.selectedHighFive = GameManager.instance.highFiveDataList[0] as BaseItem;
                highFive.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFive.getInGameImageName());

                GameManager.instance.selectedHighFiveDress = GameManager.instance.highFiveDressDataList[0] as BaseItem;
                highFiveDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedHighFiveDress.getInGameImageName());

                GameManager.instance.selectedArmDress = GameManager.instance.armDressDataList[0] as BaseItem;
                leftArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());
                rightArmDress.sprite = Resources.Load<Sprite>(GameManager.instance.selectedArmDress.getInGameImageName());

                GameManager.instance.selectedFace = GameManager.instance.faceDataList[0] as BaseItem;
                face.sprite = Resources.Load<Sprite>(GameManager.instance.selectedFace.getInGameImageName());


                break;
        }

        // Runs after all sprites are assigned; it starts the 3-second walk and the timers that
        // stop walking and arm movement.
        CharacterMovement();


    }

    /// <summary>
    /// Places the five characters on the five slots in one of four fixed orders chosen by uniqueNo;
    /// any other value only prints. For example, value 1 puts characters[2], [4], [3], [0] and [1]
    /// on slots 0 to 4 in that order. Cases 1 and 2 also parent each figure to the button with its
    /// slot's index, while cases 3 and 4 change positions only.
    /// </summary>
    void levelCharacterPositioning(int uniqueNo)
    {

        print("the no comes is" + uniqueNo);
        switch (uniqueNo)
        {
            case 1:
                print("come there111");
                // Copying x, y and z into a new Vector3 gives the same world position as assigning
                // the slot's position directly.
                characters[1].transform.position = new Vector3(characterPositions[4].position.x, characterPositions[4].position.y, characterPositions[4].position.z);
                characters[0].transform.position = new Vector3(characterPositions[3].position.x, characterPositions[3].position.y, characterPositions[3].position.z);
                characters[3].transform.position = new Vector3(characterPositions[2].position.x, characterPositions[2].position.y, characterPositions[2].position.z);
                characters[4].transform.position = new Vector3(characterPositions[1].position.x, characterPositions[1].position.y, characterPositions[1].position.z);
                characters[2].transform.position = new Vector3(characterPositions[0].position.x, characterPositions[0].position.y, characterPositions[0].position.z);

                // SetParent with one argument keeps each figure's world position, so the moves
                // above hold after reparenting; from then on each figure moves with its button.
                characters[2].transform.SetParent(buttons[0].transform);
                characters[4].transform.SetParent(buttons[1].transform);
                characters[3].transform.SetParent(buttons[2].transform);
                characters[0].transform.SetParent(buttons[3].transform);
                characters[1].transform.SetParent(buttons[4].transform);
                break;
            case 2:
                print("come there222");
                characters[2].transform.position = new Vector3(characterPositions[4].position.x, characterPositions[4].position.y, characterPositions[4].position.z);
                characters[4].transform.position = new Vector3(characterPositions[3].position.x, characterPositions[3].position.y, characterPositions[3].position.z);
                characters[1].transform.position = new Vector3(characterPositions[2].position.x, characterPositions[2].position.y, characterPositions[2].position.z);
                characters[0].transform.position = new Vector3(characterPositions[1].position.x, characterPositions[1].position.y, characterPositions[1].position.z);
                characters[3].transform.position = new Vector3(characterPositions[0].position.x, characterPositions[0].position.y, characterPositions[0].position.z);

                characters[3].transform.SetParent(buttons[0].transform);
                characters[0].transform.SetParent(buttons[1].transform);
                characters[1].transform.SetParent(buttons[2].transform);
                characters[4].transform.SetParent(buttons[3].transform);
                characters[2].transform.SetParent(buttons[4].transform);
                break;
            case 3:
                // Unlike cases 1 and 2, this order and case 4 leave the parents unchanged.
                characters[0].transform.position = new Vector3(characterPositions[4].position.x, characterPositions[4].position.y, characterPositions[4].position.z);
                characters[1].transform.position = new Vector3(characterPositions[3].position.x, characterPositions[3].position.y, characterPositions[3].position.z);
                characters[4].transform.position = new Vector3(characterPositions[2].position.x, characterPositions[2].position.y, characterPositions[2].position.z);
                characters[3].transform.position = new Vector3(characterPositions[1].position.x, characterPositions[1].position.y, characterPositions[1].position.z);
                characters[2].transform.position = new Vector3(characterPositions[0].position.x, characterPositions[0].position.y, characterPositions[0].position.z);
                break;
            case 4:
                characters[3].transform.position = new Vector3(characterPositions[4].position.x, characterPositions[4].position.y, characterPositions[4].position.z);
                characters[2].transform.position = new Vector3(characterPositions[3].position.x, characterPositions[3].position.y, characterPositions[3].position.z);
                characters[0].transform.position = new Vector3(characterPositions[2].position.x, characterPositions[2].position.y, characterPositions[2].position.z);
                characters[1].transform.position = new Vector3(characterPositions[1].position.x, characterPositions[1].position.y, characterPositions[1].position.z);
                characters[4].transform.position = new Vector3(characterPositions[0].position.x, characterPositions[0].position.y, characterPositions[0].position.z);
                break;
            default:
                print("Do Nothing");
                break;
        }
    }


    /// <summary>
    /// Tweens obj's scale to ScaleFactor on x and y over time seconds, with z set to 0 rather than
    /// kept; for example, 1.4 gives (1.4, 1.4, 0).
    /// </summary>
    void ScaleAction(GameObject obj, float ScaleFactor, float time, iTween.EaseType type)
    {



        Hashtable to = new Hashtable();

        to.Add("scale", new Vector3(ScaleFactor, ScaleFactor, 0));
        to.Add("time", time);
        to.Add("easetype", type);


        iTween.ScaleTo(obj, to);
    }

    /// <summary>
    /// Moves obj toward pos's world x and y with the given loop type. z is not in the hashtable, so
    /// only x and y are tweened. cloudsMovement passes LoopType.loop, which restarts from the start
    /// point each cycle.
    /// </summary>
    void MoveActionLoop(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType, iTween.LoopType loopType)
    {



        Hashtable to = new Hashtable();

        // The target coordinates are read once when the tween is built, so moving pos afterwards
        // does not change where obj goes.
        to.Add("x", pos.position.x);
        to.Add("y", pos.position.y);
        to.Add("time", time);
        to.Add("easetype", actionType);
        to.Add("looptype", loopType);


        iTween.MoveTo(obj, to);
    }

    /// <summary>
    /// One-shot form of MoveActionLoop with no loop type; used for the character walk and the
    /// background zoom.
    /// </summary>
    void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType)
    {

        Hashtable to = new Hashtable();

        to.Add("x", pos.position.x);
        to.Add("y", pos.position.y);
        to.Add("time", time);
        to.Add("easetype", actionType);


        iTween.MoveTo(obj, to);
    }


    /// <summary>
    /// Rotates obj to an absolute z angle of roatationamount degrees over t seconds. With pingPong
    /// it swings back and forth between its starting rotation and that angle.
    /// </summary>
    void RotateAction(GameObject obj, float roatationamount, float t, iTween.EaseType actionType, iTween.LoopType loopType)
    {



        Hashtable to = new Hashtable();

        to.Add("z", roatationamount);
        to.Add("time", t);
        to.Add("easetype", actionType);
        to.Add("looptype", loopType);

        iTween.RotateTo(obj, to);
    }



    void titleMovement()
    {

        // Swings the title between its start angle and -5 degrees, taking one second each way and
        // repeating without end.
        RotateAction(title, -5.0f, 1f, iTween.EaseType.linear, iTween.LoopType.pingPong);

    }

    void cloudsMovement()
    {
        // Each pass takes 30 seconds at constant speed, after which the clouds jump back and
        // repeat.
        MoveActionLoop(clouds, cloudsEndPoint, 30f, iTween.EaseType.linear, iTween.LoopType.loop);
    }

    /// <summary>
    /// First step of a timed chain: walk for 3 seconds, stop walking, wait 2 seconds, then stop arm
    /// movement and hide the shield.
    /// </summary>
    void CharacterMovement()
    {

        MoveAction(character, characterEndPoint, 3f, iTween.EaseType.linear);
        // The 3-second delay equals the walk tween's time, so walking stops when the character
        // reaches characterEndPoint. Changing one value without the other puts the animation out
        // of step with the movement.
        Invoke("characterMovementStop", 3f);

    }

    void characterMovementStop()
    {


        characterAnimation.StopCharacterWalking();


        // Arm movement runs 2 seconds past the end of the walk. Counting the 0.2-second start
        // delay, the shield disappears about 5.2 seconds after Start.
        Invoke("characterArmMovementStop", 2f);
    }

    void characterArmMovementStop()
    {


        characterAnimation.stopArmMovement();
        // The shield is deactivated only here, so it stays visible through the whole walk.
        Shield.SetActive(false);
    }


    /// <summary>
    /// Unlocks levels from the saved "levelselection" value n by enabling buttons[0] to buttons[n]
    /// and hiding their locks; for example, 2 opens the first three. PlayerPrefs.GetInt returns 0
    /// for a missing key. A value of 0, or any value above 4, matches no branch, so the buttons
    /// keep the enabled state and locks the scene gave them.
    /// </summary>
    void levelOpen()
    {
        // The key is read again for each comparison; the values differ, so at most one block runs.
        if (PlayerPrefs.GetInt("levelselection") == 1)
        {

            buttons[0].GetComponent<Button>().enabled = true;
            buttonlock[0].SetActive(false);
            buttons[1].GetComponent<Button>().enabled = true;
            buttonlock[1].SetActive(false);

        }
        if (PlayerPrefs.GetInt("levelselection") == 2)
        {

            buttons[0].GetComponent<Button>().enabled = true;
            buttonlock[0].SetActive(false);
            buttons[1].GetComponent<Button>().enabled = true;
            buttonlock[1].SetActive(false);
            buttons[2].GetComponent<Button>().enabled = true;
            buttonlock[2].SetActive(false);

        }
        if (PlayerPrefs.GetInt("levelselection") == 3)
        {

            buttons[0].GetComponent<Button>().enabled = true;
            buttonlock[0].SetActive(false);
            buttons[1].GetComponent<Button>().enabled = true;
            buttonlock[1].SetActive(false);
            buttons[2].GetComponent<Button>().enabled = true;
            buttonlock[2].SetActive(false);
            buttons[3].GetComponent<Button>().enabled = true;
            buttonlock[3].SetActive(false);

        }
        if (PlayerPrefs.GetInt("levelselection") == 4)
        {

            buttons[0].GetComponent<Button>().enabled = true;
            buttonlock[0].SetActive(false);
            buttons[1].GetComponent<Button>().enabled = true;
            buttonlock[1].SetActive(false);
            buttons[2].GetComponent<Button>().enabled = true;
            buttonlock[2].SetActive(false);
            buttons[3].GetComponent<Button>().enabled = true;
            buttonlock[3].SetActive(false);
            buttons[4].GetComponent<Button>().enabled = true;
            buttonlock[4].SetActive(false);

        }

    }

    void levelStart()
    {
        // levelPlay is read when the Invoke fires, 1.5 seconds after a play method set it. A value
        // of -1, or any value outside 1 to 5, only prints, and the screen stays.
        switch (levelPlay)
        {
            case 1:
                // Numbers 1 to 5 map to the scenes of the five play methods, in the same order as
                // the zoom points.
                NavigationManager.instance.ReplaceScene(GameScene.KITCHEN);
                break;
            case 2:
                NavigationManager.instance.ReplaceScene(GameScene.TVLOUNGE);
                break;
            case 3:
                NavigationManager.instance.ReplaceScene(GameScene.WASHROOM);
                break;
            case 4:
                NavigationManager.instance.ReplaceScene(GameScene.LIVINGROOM);
                break;
            case 5:
                NavigationManager.instance.ReplaceScene(GameScene.POOLVIEW);
                break;
            default:
                print("Do Nothing");
                break;
        }

    }


    /// <summary>
    /// Each play method follows the same steps and differs only in zoom point and level number:
    /// lock all buttons, play the click, zoom, store the level and schedule levelStart.
    /// </summary>
    public void playKitchenScene()
    {

        // Disabling every Button component first stops a second press from starting another zoom
        // and another levelStart during this one. Nothing in this class enables them again.
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Button>().enabled = false;
        }

        SoundManager.instance.PlayButtonClickSound();

        // The move and the scale run together for 1.5 seconds, toward level1ZoomPoint and a scale
        // of 1.4 on x and y.
        MoveAction(mainBackGround, level1ZoomPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 1.4f, 1.5f, iTween.EaseType.linear);

        // Set before the Invoke so that levelStart reads 1 when it fires.
        levelPlay = 1;
        // The delay equals the tween time, so the scene changes when the zoom ends.
        Invoke("levelStart", 1.5f);


    }

    /// <summary>
    /// Same steps as playKitchenScene, using level2ZoomPoint and levelPlay 2.
    /// </summary>
    public void playTvLoungeScene()
    {

        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Button>().enabled = false;
        }

        SoundManager.instance.PlayButtonClickSound();

        MoveAction(mainBackGround, level2ZoomPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 1.4f, 1.5f, iTween.EaseType.linear);


        levelPlay = 2;
        Invoke("levelStart", 1.5f);




    }

    /// <summary>
    /// Same steps as playKitchenScene, using level3ZoomPoint and levelPlay 3.
    /// </summary>
    public void playWashRoomScene()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Button>().enabled = false;
        }

        SoundManager.instance.PlayButtonClickSound();

        MoveAction(mainBackGround, level3ZoomPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 1.4f, 1.5f, iTween.EaseType.linear);


        levelPlay = 3;
        Invoke("levelStart", 1.5f);




    }

    /// <summary>
    /// Same steps as playKitchenScene, using level4ZoomPoint and levelPlay 4.
    /// </summary>
    public void playLivingRoomScene()
    {


        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Button>().enabled = false;
        }

        SoundManager.instance.PlayButtonClickSound();

        MoveAction(mainBackGround, level4ZoomPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 1.4f, 1.5f, iTween.EaseType.linear);


        levelPlay = 4;
        Invoke("levelStart", 1.5f);




    }

    /// <summary>
    /// Same steps as playKitchenScene, using level5ZoomPoint and levelPlay 5.
    /// </summary>
    public void playPoolScene()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Button>().enabled = false;
        }

        SoundManager.instance.PlayButtonClickSound();

        MoveAction(mainBackGround, level5ZoomPoint, 1.5f, iTween.EaseType.linear);
        ScaleAction(mainBackGround, 1.4f, 1.5f, iTween.EaseType.linear);


        levelPlay = 5;
        Invoke("levelStart", 1.5f);




    }








}

/*
 * Holds state for the whole game in one object that survives scene loads. Awake publishes the
 * object through the static instance, keeps it across loads and builds fourteen lists of four
 * BaseItems each, from numbered resource paths. The public counters and selected items are shared
 * fields that other scripts read and write through instance.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake to whichever GameManager ran Awake most recently.
	/// </summary>
	public static GameManager instance;

	public int itemsCounter;
	public string subScene;
	public string currentItemName;
	public ContactPoint2D contact;
	public int bubble1Counter;
	public int bubble2Counter;
	public bool canDrawMask;
	public int lastCharacter;

	public BaseItem selectedBody, selectedHairs, selectedDress, selectedLegs, selectedHands, selectedShoes,
	selectedUpperArm, selectedLowerArm, selectedHighFive, selectedHighFiveDress, selectedArmDress, selectedFace;
	public BaseItem selectedAquariumItem;
	public BaseItem selectedtap;

	public ArrayList bodyDataList, hairsDataList, dressDataList, legsDataList, handsDataList, shoesDataList,
	upperArmDataList, lowerArmDataList, highFiveDataList, highFiveDressDataList, armDressDataList, faceDataList;
	public ArrayList aquariumItemsDataList;
	public ArrayList tapsDataList;

	void Awake()
	{
		instance = this;
		// Keeps this object, and so the loaded lists, when a new scene loads.
		DontDestroyOnLoad(gameObject);
		LoadItems();
	}

	/// <summary>
	/// Fills the item lists: each of the four characters' parts, the aquarium decorations and the taps
	/// </summary>
	void LoadItems()
	{
		bodyDataList = ItemsList("Characters/Body", 4);
		hairsDataList = ItemsList("Characters/Hairs", 4);
		dressDataList = ItemsList("Characters/Dress", 4);
		legsDataList = ItemsList("Characters/Legs", 4);
		handsDataList = ItemsList("Characters/Hands", 4);
		shoesDataList = ItemsList("Characters/Shoes", 4);
		upperArmDataList = ItemsList("Characters/UpperArm", 4);
		lowerArmDataList = ItemsList("Characters/LowerArm", 4);
		highFiveDataList = ItemsList("Characters/HighFive", 4);
		highFiveDressDataList = ItemsList("Characters/HighFiveDress", 4);
		armDressDataList = ItemsList("Characters/ArmDress", 4);
		faceDataList = ItemsList("Characters/Face", 4);
		aquariumItemsDataList = ItemsList("Aquarium/Item", 4);
		tapsDataList = ItemsList("Taps/Tap", 4);
	}

	ArrayList ItemsList(string imagePath, int count)
	{
		ArrayList list = new ArrayList();
		// Numbers run from 1 to count inclusive: "Taps/Tap" with 4 gives Taps/Tap1 to Taps/Tap4. A
		// count of 0 returns an empty list.
		for (int i = 1; i <= count; i++)
		{
			list.Add(new BaseItem(imagePath + i));
		}
		return list;
	}

	public void LogDebug(string message)
	{
		Debug.Log(message);
	}
}

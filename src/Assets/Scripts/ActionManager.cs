using UnityEngine;
using System.Collections;

/// <summary>
/// Rocks its object to and fro once enabled, to show what is at work; the views pause it
/// </summary>
public class ActionManager : MonoBehaviour {

	void Start()
	{
		Hashtable hash = new Hashtable();
		hash.Add("z", -10f);
		hash.Add("time", 0.5f);
		hash.Add("easetype", iTween.EaseType.linear);
		hash.Add("looptype", iTween.LoopType.pingPong);
		iTween.RotateTo(gameObject, hash);
	}
}

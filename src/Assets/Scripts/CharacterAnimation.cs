using UnityEngine;
using System.Collections;

/// <summary>
/// The character's walk and arm wave: both play from the start until stopped
/// </summary>
public class CharacterAnimation : MonoBehaviour {

	public GameObject leftLeg, rightLeg, arm;

	void Start()
	{
		Swing(leftLeg, 20f);
		Swing(rightLeg, -20f);
		Swing(arm, 30f);
	}

	void Swing(GameObject obj, float rotationAmount)
	{
		Hashtable hash = new Hashtable();
		hash.Add("z", rotationAmount);
		hash.Add("time", 0.4f);
		hash.Add("easetype", iTween.EaseType.linear);
		hash.Add("looptype", iTween.LoopType.pingPong);
		iTween.RotateTo(obj, hash);
	}

	public void StopCharacterWalking()
	{
		iTween.Pause(leftLeg);
		iTween.Pause(rightLeg);
	}

	public void stopArmMovement()
	{
		iTween.Pause(arm);
	}
}

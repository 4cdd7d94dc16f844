using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Paints the wall brush's strokes into the mask while GameManager.canDrawMask holds, and clears them when asked
/// </summary>
public class MaskCamera : MonoBehaviour {

	public bool shouldClearRender;
	public List<Vector2> strokes = new List<Vector2>();

	void Update()
	{
		if (shouldClearRender)
		{
			strokes.Clear();
			shouldClearRender = false;
		}
		else if (GameManager.instance.canDrawMask)
		{
			strokes.Add(Input.mousePosition);
		}
	}
}

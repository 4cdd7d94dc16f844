using UnityEngine;
using UnityEngine.SceneManagement;

public enum GameScene {
	SELECTION,
	KITCHEN,
	TVLOUNGE,
	WASHROOM,
	LIVINGROOM,
	POOLVIEW
}

public class NavigationManager : MonoBehaviour {

	public static NavigationManager instance;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Replaces the current scene with the given one
	/// </summary>
	public void ReplaceScene(GameScene scene)
	{
		SceneManager.LoadScene(scene.ToString());
	}
}

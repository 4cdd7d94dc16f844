/// <summary>
/// An item the player can get: a character's part, an aquarium decoration or a tap
/// </summary>
public class BaseItem {

	string inGameImageName;

	public BaseItem(string inGameImageName)
	{
		this.inGameImageName = inGameImageName;
	}

	/// <summary>
	/// The path of the item's image under Resources
	/// </summary>
	public string getInGameImageName()
	{
		return inGameImageName;
	}
}

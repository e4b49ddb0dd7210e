// Data a scene leaves for the next one; the menu clears it when it returns (nothing else of it is used).
public class SceneDataHolder
{
	public static SceneDataHolder instance;
}

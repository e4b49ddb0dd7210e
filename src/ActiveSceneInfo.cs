/*
 * Reports which scene is currently active by asking Unity's SceneManager on every call, returning
 * either the scene's name or its build index. No state is held: each static method and both static
 * properties read the active scene afresh, so results follow any scene load or SetActiveScene call
 * made between calls. Every string member returns the same value as the others, and every int
 * member does the same, so callers may use any of them interchangeably.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Only static members are declared, so the class is used without creating an instance.
/// </summary>
public class ActiveSceneInfo
{
	/// <summary>
	/// Returns the active scene's file name without its folder path or .unity extension; with
	/// several scenes loaded additively, it names only the one marked active, not the most recently
	/// loaded.
	/// </summary>
	public static string GetSceneName1()
	{
		return SceneManager.GetActiveScene().name;
	}

	public static string GetSceneName2()
	{
		return SceneManager.GetActiveScene().name;
	}

	/// <summary>
	/// The build index is the scene's position in the Build Settings list, so the first listed
	/// scene gives 0; a scene not in that list, such as one loaded from an AssetBundle, gives -1,
	/// which callers comparing indices must allow for.
	/// </summary>
	public static int GetSceneIndex1()
	{
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName3()
	{
		return SceneManager.GetActiveScene().name;
	}
    public static string GetSceneName4()
    {
        return SceneManager.GetActiveScene().name;
    }

	public static string GetSceneName5() 
	{
		return SceneManager.GetActiveScene().name;
	}

	public static string GetSceneName6() {
		return SceneManager.GetActiveScene().name;
	}

	/// <summary>
	/// Comparing this result with the default string equality is case-sensitive, so the expected
	/// name must match the scene file's name exactly.
	/// </summary>
	public static string GetSceneName7()
	{
		return SceneManager.GetActiveScene().name;
	}

	public static string GetSceneName8() {
		return SceneManager.GetActiveScene().name;
	}

	public static string GetSceneName9() 
	{
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex2() {
		return SceneManager.GetActiveScene().buildIndex;
	}

    public static int GetSceneIndex3() {
        return SceneManager.GetActiveScene().buildIndex;
    }

    public static int GetSceneIndex4() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName10() 
	{
		return SceneManager.GetActiveScene().name;
	}

    public static int GetSceneIndex5()
    {
        return SceneManager.GetActiveScene().buildIndex;
    }
    
    /// <summary>
    /// Property form of the name lookup; it queries SceneManager again on every get, so storing the
    /// result captures the name only at that moment.
    /// </summary>
    public static string SceneName {
		get { return SceneManager.GetActiveScene().name; }
	}

	public static int GetSceneIndex6() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static int GetSceneIndex7() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	
	public static string GetSceneName11() 
	{
		return SceneManager.GetActiveScene().name;
	}

	public static string GetSceneName12() {
		return SceneManager.GetActiveScene().name;
	}
	
	public static int GetSceneIndex8() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	
	public static int GetSceneIndex9() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	
	public static int GetSceneIndex10() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	
	public static int GetSceneIndex11() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static string GetSceneName13() {
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex12() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName14() {
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex13() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName15() {
		return SceneManager.GetActiveScene().name;
	}


	public static int GetSceneIndex14() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static int GetSceneIndex15() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName16() {
		return SceneManager.GetActiveScene().name;
	}


	public static string GetSceneName17() {
		return SceneManager.GetActiveScene().name;
	}


	public static int GetSceneIndex16() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName18() {
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex17() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName19() {
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex18() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static int GetSceneIndex19() {
		return SceneManager.GetActiveScene().buildIndex;
	}

    public static int GetSceneIndex20() {
        return SceneManager.GetActiveScene().buildIndex;
    }
    
	public static string GetSceneName20() {
		return SceneManager.GetActiveScene().name;
	}

	public static string GetSceneName21() {
		return SceneManager.GetActiveScene().name;
	}

	public static string GetSceneName22() {
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex21() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static int GetSceneIndex22() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	/// <summary>
	/// Each call performs a new SceneManager query; per-frame code can keep the result and refresh
	/// it when the scene changes instead of repeating the lookup.
	/// </summary>
	public static string GetSceneName23() {
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex23() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static string GetSceneName24() {
		return SceneManager.GetActiveScene().name;
	}

	public static int GetSceneIndex24() {
		return SceneManager.GetActiveScene().buildIndex;
	}

	public static int GetSceneIndex25() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static string GetSceneName25() {
		return SceneManager.GetActiveScene().name;
	}
	public static int GetSceneIndex26() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static int GetSceneIndex27() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static string GetSceneName26() {
		return SceneManager.GetActiveScene().name;
	}
	public static int GetSceneIndex28() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static string GetSceneName27() {
		return SceneManager.GetActiveScene().name;
	}
	public static string GetSceneName28() {
		return SceneManager.GetActiveScene().name;
	}
	public static string GetSceneName29() {
		return SceneManager.GetActiveScene().name;
	}
	/// <summary>
	/// The returned index can be passed straight to SceneManager.LoadScene to reload the current
	/// scene, except when it is -1, which names no Build Settings entry.
	/// </summary>
	public static int GetSceneIndex29() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static int GetSceneIndex30() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static int GetSceneIndex31() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static int GetSceneIndex32() {
		return SceneManager.GetActiveScene().buildIndex;
	}
	public static string GetSceneName30() {
		return SceneManager.GetActiveScene().name;
	}
	public static int GetSceneIndex33() {
		return SceneManager.GetActiveScene().buildIndex;
	}
    /// <summary>
    /// Property form of the index lookup, evaluated on each access like the methods, so it yields
    /// -1 under the same conditions as GetSceneIndex1.
    /// </summary>
    public static int SceneIndex {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }
	public static string GetSceneName31()
	{
		return SceneManager.GetActiveScene().name;
	}
	public static string GetSceneName32()
	{
		return SceneManager.GetActiveScene().name;
	}
	public static string GetSceneName33()
	{
		return SceneManager.GetActiveScene().name;
	}
	public static int GetSceneIndex34()
	{
		return SceneManager.GetActiveScene().buildIndex;
	}
	/// <summary>
	/// For any given active scene this returns the same string as GetSceneName1 and SceneName.
	/// </summary>
	public static string GetSceneName34()
	{
		return SceneManager.GetActiveScene().name;
	}
}

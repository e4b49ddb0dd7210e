/*
 * Loads a UIAtlas prefab from Resources asynchronously on enable, gives it and matching names to
 * the listed sprites, activates follow-up objects and sends a completion message; disabling
 * reverses this and unloads the atlas texture and material.
 */
using UnityEngine;
using System.Collections;

public class AtlasLoader : MonoBehaviour
{
	public string atlasPath;
	public UISprite[] sprites;
	public string[] spriteNames;
	public bool makePixelPerfect = true;
	public GameObject[] postLoadGOs;
	public string onLoadCompleteMessage;
	public GameObject messageTarget;
	
	private ResourceRequest request;
	private UIAtlas atlas;
	private int i;
	private float lastEnabled = float.NegativeInfinity;

	IEnumerator LoadAtlas()
	{
		request = Resources.LoadAsync(atlasPath);
		yield return request;
		
		// The loaded asset must be a GameObject carrying a UIAtlas component.
		atlas = (request.asset as GameObject).GetComponent<UIAtlas>();
		
		for(i = 0; i < sprites.Length; i++)
		{
			sprites[i].atlas = atlas;
			// spriteNames is read by the same index as sprites, so it needs at least as many
			// entries.
			sprites[i].spriteName = spriteNames[i];
			
			if(makePixelPerfect)
				sprites[i].MakePixelPerfect();
		}
		
		for(i = 0; i < postLoadGOs.Length; i++)
			NGUITools.SetActive(postLoadGOs[i], true);
		
		if(messageTarget)
			messageTarget.SendMessage(onLoadCompleteMessage);
	}
	
	void OnEnable()
	{
		// Loading starts only when a path is set.
		if(Time.time > lastEnabled + 1.0f && atlasPath != null && atlasPath != string.Empty)
			StartCoroutine("LoadAtlas");
	}
	
	void OnDisable()
	{
		for(i = 0; i < postLoadGOs.Length; i++)
			NGUITools.SetActive(postLoadGOs[i], false);
		
		for(i = 0; i < sprites.Length; i++)
			sprites[i].atlas = null;
		
		// The texture is unloaded first because it is reached through the material.
		if(atlas)
			Resources.UnloadAsset(atlas.material.mainTexture);
		
		if(atlas)
			Resources.UnloadAsset(atlas.material);
		
		request = null;
		atlas = null;
		
		Resources.UnloadUnusedAssets();
	}
}

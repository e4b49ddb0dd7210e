using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public enum WaterMovementType
{
	island,
	still,
	directional,
	flowmap
}

public class WaterPlusScript : MonoBehaviour {

	// Directional: The texture will scroll according to the current set velocity.
	// Still: The texture will no longer scroll.
	// Island: The texture will scroll towards the specified target.
	//
	// Flowmap: The scrolling is handled by a FlowmapAnimator added at startup.
	public WaterMovementType movementType;

	// Renderer whose visibility enables the effect and whose sorting layer is set.
	public Renderer attachedRenderer;

	
	// The velocity of how fast in which direction the texture will drift.
	// Speed is used as a UV offset/distance over time.
	public Vector2 velocity;
	public float speed; // the direction is kept in velocity, so speed is kept positive as length.
	public Transform target; // what to move towards if island mode is used.
	
	
	
	// Set reference to animated DUDV/Foam normalmap
	public Texture2D[] dudvfoamAnimation; //Assign your animated DUDV / Foam Normalmap here.
	public bool animatedNormalmaps = true;  //toggle this to ON/OFF in case you need to reduce extra FPS overhead
	
	
	// PRIVATE
	private float delta;
	private Vector3 position;
	
	private Material myMaterial;
	private Vector3 lightDirection;
	private Vector2 finalOffset;
	private int myShaderID;
	private int frameID;
	private float deltaTime; //for DUDV/Foam animation in case the option is ON
	
	

	void Awake() {
myShaderID = Shader.PropertyToID("_DUDVFoamMap");
		attachedRenderer.sortingLayerName = "WaterSurfaceLayer"; 	}

void Start() {
	position = GetComponent<Renderer>().bounds.center;
		if(movementType == WaterMovementType.island) //if island mode, set velocity right
		{
			// In island mode the direction is recomputed every frame, so only the length of the
			// inspector velocity is kept.
			speed = velocity.magnitude;
		}
		
		
		//calculate speed according to plane size
		float realWorldPlaneSize = GetComponent<Renderer>().bounds.size.x / gameObject.GetComponent<Renderer>().material.GetTextureScale("_MainTex").x;
		// Dividing by one texture tile's world width turns world units per second into UV units
		// per second; e.g. bounds 100 wide with texture scale 10 gives tiles 10 wide, so speed 3
		// becomes 0.3.
		speed = speed / realWorldPlaneSize;
		
		myMaterial = GetComponent<Renderer>().material;
		
		// These keywords are global and affect every material using them; OnDestroy switches them
		// back.
		Shader.DisableKeyword("WATER_EDGEBLEND_OFF");
		Shader.EnableKeyword("WATER_EDGEBLEND_ON");
		if(movementType == WaterMovementType.flowmap)
		{
			Shader.DisableKeyword("FLOWMAP_ANIMATION_OFF");
			Shader.EnableKeyword("FLOWMAP_ANIMATION_ON");
			FlowmapAnimator animator = gameObject.AddComponent<FlowmapAnimator>();
			animator.flowSpeed = speed;
		}
		else
		{
			Shader.DisableKeyword("FLOWMAP_ANIMATION_ON");
			Shader.EnableKeyword("FLOWMAP_ANIMATION_OFF");
		}
		
		//set light direction for animated dudv visual effects
		Light lightDir = FindStrongestDirectionalLightSource();
		if (lightDir != null)
		{
			// Projects the light's forward vector onto the plane of this object by removing its
			// component along transform.up; if no directional light exists this stays zero and
			// finalOffset never moves.
			lightDirection = lightDir.transform.forward - transform.up * Vector3.Dot(transform.up, lightDir.transform.forward);
			lightDirection.Normalize();
		}
		finalOffset = Vector2.zero;
		frameID = 0;
	}

void Update() {
	if (attachedRenderer.enabled)
	{
		switch (movementType)
		{
			case WaterMovementType.island:
				// The target lies at position minus toTarget, so the offset grows in this
				// direction and the texture is seen to drift toward the target; world XZ maps to
				// UV XY.
				Vector3 toTarget = position - target.position;
				velocity.x = toTarget.x;
				velocity.y = toTarget.z;
				velocity = velocity.normalized * speed;
				break;
			case WaterMovementType.still:
				velocity = Vector2.zero;
				break;
			default:
				break;
		}
		
		if (movementType == WaterMovementType.directional || movementType == WaterMovementType.island)
		{
			Vector2 currentOffset = myMaterial.GetTextureOffset("_MainTex");
			Vector2 newOffset = currentOffset + velocity * Time.deltaTime;
			// A step longer than one texture repeat is cut back by whole unit lengths along its
			// own direction, so a long frame (e.g. step length 2.5 becomes 0.5) never jumps
			// several repeats at once.
			if ((velocity * Time.deltaTime).sqrMagnitude > 1f)
			{
				// keep the per-frame step below one full texture repeat
				Vector2 step = velocity * Time.deltaTime;
				Vector2 unitStep = step.normalized;
				while (step.sqrMagnitude > 1f)
				{
					step -= unitStep;
				}
				newOffset = currentOffset + step;
			}
			myMaterial.SetTextureOffset("_MainTex", newOffset);
			myMaterial.SetTextureOffset("_Normalmap", newOffset);
		}
		
		finalOffset += new Vector2(lightDirection.x, lightDirection.z) * Time.deltaTime * 0.01f;
		
		if (animatedNormalmaps && dudvfoamAnimation != null && dudvfoamAnimation.Length > 0)
		{
			deltaTime += Time.deltaTime;
			// Advances one frame every 0.08 seconds; the index wraps at 30 or at the length of
			// dudvfoamAnimation, whichever is smaller.
			if (deltaTime >= 0.08f)
			{
				frameID++;
				deltaTime = 0f;
				if (frameID >= Mathf.Min(30, dudvfoamAnimation.Length))
				{
					frameID = 0;
				}
				myMaterial.SetTexture(myShaderID, dudvfoamAnimation[frameID]);
			}
		}
	}
}

Light FindStrongestDirectionalLightSource() {
	Light strongestLight = null;
	Light[] lights = FindObjectsOfType(typeof(Light)) as Light[];
	List<Light> directionalLights = new List<Light>();
	foreach (Light light in lights)
	{
		if (light.type == LightType.Directional)
		{
			directionalLights.Add(light);
		}
	}
	if (directionalLights.Count <= 0)
	{
		return null;
	}
	strongestLight = directionalLights[0];
	foreach (Light light in directionalLights)
	{
		if (light.intensity > strongestLight.intensity)
		{
			strongestLight = light;
		}
	}
	return strongestLight;
}

void OnDestroy() {
	Shader.DisableKeyword("WATER_EDGEBLEND_ON");
	Shader.EnableKeyword("WATER_EDGEBLEND_OFF");
}

/// <summary>
/// Editor defaults applied when the component is added or reset.
/// </summary>
void Reset() {
	speed = 3f;
	velocity = new Vector2(0.7f, 0f);
}
}

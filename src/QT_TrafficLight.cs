/*
 * Gives a traffic light its own copy of its lamp material, shares that copy with its LOD meshes,
 * and records its three bulb objects. After that, SetLightValue switches the lamps on or off by
 * writing shader integers to the copy, so InitializeTrafficLight must run first.
 */
using UnityEngine;

public class QT_TrafficLight : MonoBehaviour {

	[HideInInspector] 
		public Material trafficlightMaterial;
		[HideInInspector] 
	public GameObject[] Lights = new GameObject[3];
		[HideInInspector] 
	public bool showLinks = false;
		[HideInInspector] 
		public Color linkColor;
		[HideInInspector] 
		public Vector3 controllerPosition;
	

	public void InitializeTrafficLight(){

		// Child order matters: LOD meshes only get the copy if Traffic-LightA or Traffic-LightB
		// came before them. Bulbs go into Lights as green, yellow, red.
		foreach (Transform child in transform) {
			if(child.name.Equals("Traffic-LightA") || child.name.Equals("Traffic-LightB")){
				// Copying the shared material lets this light change lamps without affecting other
				// objects that use the same asset.
				trafficlightMaterial = new Material(child.GetComponent<MeshRenderer>().sharedMaterial);
				//-------Default Light-----//
				
				trafficlightMaterial.SetInt("_RedLight", 0);
				trafficlightMaterial.SetInt("_YellowLight", 0);
				trafficlightMaterial.SetInt("_GreenLight", 0);
				//----------------------//
				child.GetComponent<MeshRenderer>().sharedMaterial = trafficlightMaterial;
			}
			else if(child.name.Contains("LOD") && trafficlightMaterial)
				child.GetComponent<MeshRenderer>().sharedMaterial = trafficlightMaterial;
			else if(child.name.Equals("Light-BulbGreen"))
				Lights[0] = child.gameObject;
			else if(child.name.Equals("Light-BulbYellow"))
				Lights[1] = child.gameObject;
			else if(child.name.Equals("Light-BulbRed"))
				Lights[2] = child.gameObject;
			
		}
	}

	/// <summary>
	/// Writes to the material set by InitializeTrafficLight, so calling it before then fails on a
	/// null material.
	/// </summary>
	public void SetLightValue(int red, int yellow, int green) {
		trafficlightMaterial.SetInt("_RedLight", red);
		trafficlightMaterial.SetInt("_YellowLight", yellow);
		trafficlightMaterial.SetInt("_GreenLight", green);
	}
}

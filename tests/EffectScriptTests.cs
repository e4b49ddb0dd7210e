/*
 * Builds small scenes by hand for the effect scripts. Each test creates GameObjects, adds the
 * script under test, then advances time with EngineHost.Frame or RunSeconds and checks positions,
 * velocities, material colours, enabled flags or destruction. Mouse and key input is faked between
 * frames through Input.HostMouse, HostPress, HostRelease and HostScroll. Near compares vectors
 * within a tolerance. Piece builds a gravity-free rigidbody with the script on it, and Launch
 * turns the velocity that script gave into a factor that can be checked against the script's
 * force.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The effect packages' scripts in src, run in scenes through the engine's frame loop.
public class EffectScriptTests : Stage
{
	/// <summary>
	/// Compares by distance, not per component: with the default 0.01, vectors (0,0,0) and
	/// (0.006,0.006,0.006) are about 0.0104 apart and fail.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) { Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + " got " + actual); }

	[Fact]
	public void LightsFadeOutAfterTheirDelayAndFlickerAtTheirPace()
	{
		GameObject flash = new GameObject("Flash");
		// The object starts inactive so the fade's fields are set before Unity runs its Awake on
		// SetActive(true).
		flash.SetActive(false);
		CFX_LightIntensityFade fade = flash.AddComponent<CFX_LightIntensityFade>();
		// The Light is fetched rather than added, so adding the fade component is expected to
		// bring one with it.
		Light light = flash.GetComponent<Light>();
		light.intensity = 2f;
		fade.delay = 0.5f; fade.duration = 1f; fade.finalIntensity = 0f; fade.autodestruct = true;
		flash.SetActive(true);
		Light lamp = Make<Light>("Lamp");
		lamp.gameObject.AddComponent<WFX_LightFlicker>().time = 0.1f;

		List<int> toggles = new List<int>();
		bool lampOn = lamp.enabled;
		for (int frame = 1; frame <= 30; frame++)
		{
			EngineHost.Frame();
			// At 30 frames a second, frame 12 is 0.4 s in, still inside the 0.5 s delay, when the
			// light is off.
			if (frame == 12) Assert.False(light.enabled);
			if (lamp.enabled != lampOn) { toggles.Add(frame); lampOn = lamp.enabled; }
		}
		// Half way through the fade (delay 0.5 s, one second to zero).
		Assert.True(light.enabled);
		// Intensity 2 falling to 0 over one second would be about 1 half-way, 1 s after start; the
		// range allows for frame timing.
		Assert.InRange(light.intensity, 0.95f, 1.15f);
		// The flicker switches the lamp as it starts, then every 0.1 s (three frames).
		Assert.Equal(1, toggles[0]);
		// The loop starts at 2, so the gap after the first toggle is not held to three frames.
		for (int i = 2; i < toggles.Count; i++) Assert.Equal(3, toggles[i] - toggles[i - 1]);
		Assert.InRange(toggles.Count, 10, 11);
		EngineHost.RunSeconds(0.6f);
		// About 1.6 s have passed, more than the 0.5 s delay plus the 1 s fade, so autodestruct
		// has destroyed the object and Unity's == reports null.
		Assert.True(flash == null);
	}

	[Fact]
	public void ClickingTheWallSpawnsADecalAtTheHitFacingOutThatFadesAndGoesOut()
	{
		Camera cam = Make<Camera>("Main Camera");
		cam.tag = "MainCamera";
		GameObject wall = new GameObject("Wall");
		wall.transform.position = new Vector3(0f, 0f, 10f);
		// The box is 1 deep around z = 10, so its near face is at z = 9.5, where the click lands.
		wall.AddComponent<BoxCollider>().size = new Vector3(10f, 10f, 1f);
		GameObject hole = EngineHost.CreateAsset("BulletHole", go =>
		{
			Material mat = new Material(Shader.Find("Particles/Alpha Blended"));
			mat.SetColor("_TintColor", new Color(1f, 1f, 1f, 0.8f));
			go.AddComponent<MeshRenderer>().sharedMaterial = mat;
			WFX_BulletHoleDecal d = go.AddComponent<WFX_BulletHoleDecal>();
			d.lifetime = 1f; d.fadeoutpercent = 50f; d.frames = new Vector2(4f, 2f); d.deactivate = true;
		});
		WFX_Demo_New demo = Make<WFX_Demo_New>("Demo");
		demo.ParticleExamples = new[] { hole };
		wall.AddComponent<WFX_Demo_Wall>().demo = demo;
		EngineHost.Frame();

		// The click is aimed at the screen point of (2, 1, 9.5), so the ray from the camera hits
		// the wall's near face there.
		Input.HostMouse(cam.WorldToScreenPoint(new Vector3(2f, 1f, 9.5f)));
		Input.HostPress(KeyCode.Mouse0);
		EngineHost.Frame();
		Input.HostRelease(KeyCode.Mouse0);
		WFX_BulletHoleDecal decal = Object.FindObjectOfType<WFX_BulletHoleDecal>();
		Near(new Vector3(2f, 1f, 9.5f), decal.transform.position);
		// Facing -z, the decal looks out of the face the camera sees.
		Near(Vector3.back, decal.transform.forward);
		// Its own tile of the 4x2 sheet.
		Vector2[] uv = decal.GetComponent<MeshFilter>().mesh.uv;
		// Corners 0 and 3 are one tile apart, a quarter wide and a half high on the 4 by 2 sheet;
		// the modulo checks put corner 0 on the tile grid.
		Assert.Equal(new Vector2(0.25f, 0.5f), uv[3] - uv[0]);
		Assert.Equal(0f, uv[0].x * 4f % 1f, 3);
		Assert.Equal(0f, uv[0].y * 2f % 1f, 3);

		// The decal's own material instance is kept so its alpha can be read over time.
		Material own = decal.GetComponent<Renderer>().material;
		EngineHost.RunSeconds(0.4f);
		Assert.Equal(0.8f, own.GetColor("_TintColor").a, 3);
		// The last half second fades the alpha to nothing: about a quarter of it left here.
		EngineHost.RunSeconds(0.3f);
		Assert.InRange(own.GetColor("_TintColor").a, 0.3f, 0.45f);
		// The prefab's shared material stays at 0.8, so the fade changes the decal's own material,
		// not the asset's.
		Assert.Equal(0.8f, hole.GetComponent<Renderer>().sharedMaterial.GetColor("_TintColor").a, 3);
		EngineHost.RunSeconds(0.4f);
		// About 1.1 s after the spawn the 1 s lifetime is over; with deactivate set, the decal is
		// switched off rather than destroyed, so the reference is still non-null.
		Assert.False(decal.gameObject.activeSelf);
		Assert.True(decal != null);
		// Reused: back at full alpha with its whole lifetime.
		decal.gameObject.SetActive(true);
		// The alpha is back at 0.8 right after SetActive(true), before any frame runs.
		Assert.Equal(0.8f, own.GetColor("_TintColor").a, 3);
		EngineHost.RunSeconds(0.4f);
		// Still active 0.4 s later, so reactivating restarts the lifetime rather than carrying on
		// from the end.
		Assert.True(decal.gameObject.activeSelf);
	}

	static Rigidbody Piece<T>(string name, float x) where T : MonoBehaviour
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, 0f, 0f);
		Rigidbody rb = go.AddComponent<Rigidbody>();
		// Gravity is off so that only the script's push moves the body; startSize 2 is the
		// baseline for the spark's shrink check.
		rb.useGravity = false;
		go.AddComponent<ParticleSystem>().startSize = 2f;
		go.AddComponent<T>();
		return rb;
	}

	// The launch factor a script drew: horizontal speed over what its force gives in one physics step (mass 1); the pull it adds later is only vertical.
	static float Launch(Rigidbody rb, float force)
	{
		Vector3 v = rb.velocity, f = rb.transform.forward;
		Vector2 vh = new Vector2(v.x, v.z), fh = new Vector2(f.x, f.z);
		Assert.True(Vector2.Angle(vh, fh) < 0.5f, "pushed along its own forward");
		// A force f over one fixed step on mass 1 gives speed f·Δt; for example, force 20 with a
		// 0.02 s step gives 0.4, so a horizontal speed of 0.4 along a level forward returns 1.
		// Dividing by fh.magnitude discounts the vertical part of a pitched forward.
		return vh.magnitude / (fh.magnitude * force * Time.fixedDeltaTime);
	}

	[Fact]
	public void ExplosionPiecesArePushedAlongTheirRandomHeadingWhenTheirDelayRunsOut()
	{
		Rigidbody spark = Piece<Particle_force>("Spark", 0f);
		Rigidbody smoke = Piece<smoke_force>("Smoke", 10f);
		Rigidbody blast = Piece<smoky_explosion>("Blast", 20f);
		// The blast waits a full second, so it is still at rest at 0.5 s and moving by 1.2 s.
		blast.GetComponent<smoky_explosion>().delay = 1f;
		Rigidbody debris = Piece<debris_force_big>("Debris", 30f);
		debris.gameObject.AddComponent<SphereCollider>();
		Material rock = new Material(Shader.Find("Standard")) { color = Color.black };
		// Black to start with, so a red channel above zero later shows that the script gave the
		// debris its own colour.
		debris.gameObject.AddComponent<MeshRenderer>().sharedMaterial = rock;

		EngineHost.RunSeconds(0.5f);
		// The spark flies at once, up and out; the rest wait for their delay.
		Assert.InRange(Launch(spark, 20f), 0.75f, 1.5f);
		Assert.True(spark.velocity.y > 0f);
		// eulerAngles.x shows an upward pitch θ as 360 − θ, so 360 minus it recovers θ: here 40 to
		// 60 degrees above horizontal.
		Assert.InRange(-spark.transform.eulerAngles.x + 360f, 40f, 60f);
		Assert.Equal(Vector3.zero, smoke.velocity);
		Assert.Equal(Vector3.zero, blast.velocity);
		Assert.Equal(Vector3.zero, debris.velocity);
		// The debris collider stays off until its launch.
		Assert.False(debris.GetComponent<Collider>().enabled);

		// At 1.2 s every delay has run out, including the blast's 1 s.
		EngineHost.RunSeconds(0.7f);
		Assert.InRange(Launch(smoke, 50f), 0.9f, 1.1f);
		Assert.InRange(-smoke.transform.eulerAngles.x + 360f, 50f, 85f);
		Assert.InRange(Launch(blast, 200f), 0.9f, 1.1f);
		Assert.InRange(Launch(debris, 30f), 1f, 1.5f);
		Assert.True(debris.GetComponent<Collider>().enabled);
		Vector3 size = debris.transform.localScale;
		Assert.True(size.x >= 0.9f && size.x <= 1.4f && size.y >= 0.8f && size.y <= 1.2f && size.z >= 0.9f && size.z <= 1.4f);
		Assert.True(debris.GetComponent<Renderer>().material.color.r > 0f);
		// After a second the spark shrinks, after two it is gone.
		Assert.True(spark.GetComponent<ParticleSystem>().startSize < 2f);
		EngineHost.RunSeconds(1f);
		// Unity's == reports the destroyed spark as null.
		Assert.True(spark == null);
		Assert.True(smoke != null && blast != null && debris != null);
	}

	[Fact]
	public void ForestGroundRaycastOrbitCameraThenFirstPersonWalkAndEscape()
	{
		GameObject ground = new GameObject("Ground");
		ground.transform.position = new Vector3(0f, 11.5f, 0f);
		ground.AddComponent<BoxCollider>().size = new Vector3(100f, 1f, 100f);
		GameObject oak = new GameObject("Oak"), pine = new GameObject("Pine");
		TFForest forest = ScriptableObject.CreateInstance<TFForest>();
		// ~0 sets every layer bit, so the ground is hit on whatever layer it has.
		forest.raycastLayers = ~0;
		forest.trees = new List<TFTree> { new TFTree { terrainTreeConformity = oak }, new TFTree { terrainTreeConformity = pine } };
		Assert.Same(forest.trees[1], forest.GetTreeWithTerrainTreeConformity(pine));
		// The ground's top face is at y = 12 (centre 11.5 plus half of its 1 unit height), which
		// is where the hit lands.
		Assert.True(forest.Raycast(new Vector3(5f, 0f, 8f)));
		Near(new Vector3(5f, 12f, 8f), forest.linecastResult);
		// Off the ground: a miss keeps the last point.
		Assert.False(forest.Raycast(new Vector3(500f, 0f, 8f)));
		Near(new Vector3(5f, 12f, 8f), forest.linecastResult);

		Camera cam = Make<Camera>("Main Camera");
		cam.tag = "MainCamera";
		TFOrbitCamera orbit = cam.gameObject.AddComponent<TFOrbitCamera>();
		EngineHost.Frame();
		// With no input the orbit sits 300 from the origin pitched 45 degrees, which puts the
		// camera at about (0, 212.1, -212.1).
		Near(Quaternion.Euler(45f, 0f, 0f) * new Vector3(0f, 0f, -300f), cam.transform.position);
		// Dragging 100 pixels right turns the orbit 50 degrees; a scroll notch comes a tenth closer.
		Input.HostMouse(new Vector3(100f, 100f, 0f));
		Input.HostPress(KeyCode.Mouse0);
		EngineHost.Frame();
		Input.HostMouse(new Vector3(200f, 100f, 0f));
		EngineHost.Frame();
		Input.HostRelease(KeyCode.Mouse0);
		// The release frame runs before the check so the drag's final turn is counted.
		EngineHost.Frame();
		Near(Quaternion.Euler(45f, 50f, 0f) * new Vector3(0f, 0f, -300f), cam.transform.position, 0.05f);
		Input.HostScroll(1f);
		EngineHost.Frame();
		Near(Quaternion.Euler(45f, 50f, 0f) * new Vector3(0f, 0f, -270f), cam.transform.position, 0.05f);

		// The first-person walker takes the camera over and walks on the ground.
		GameObject player = new GameObject("Player");
		// Unity's default CharacterController is 2 high around its centre, so its bottom starts at
		// 12.05, just above the ground, and the player settles at y = 13.
		player.transform.position = new Vector3(0f, 13.05f, 0f);
		player.AddComponent<CharacterController>();
		player.AddComponent<TFFP>();
		Input.HostPress(KeyCode.W);
		EngineHost.RunSeconds(1f);
		Input.HostRelease(KeyCode.W);
		Assert.True(orbit == null);
		// Holding W for one second moves the player 4 units along +z.
		Near(new Vector3(0f, 13f, 4f), player.transform.position, 0.1f);
		Near(player.transform.position + new Vector3(0f, 0.8f, 0f), cam.transform.position);

		cam.gameObject.AddComponent<TFESC>();
		Input.HostPress(KeyCode.Escape);
		EngineHost.Frame();
		// quitRequested is the host's record that Application.Quit was called.
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void CloudLayerScattersCloudsInItsRegionsAndSwaysThemAcrossAndAlongTheWind()
	{
		GameObject prefab = EngineHost.CreateAsset("Cloud", go => { });
		CloudLayer layer = Make<CloudLayer>("Clouds");
		layer.cloudLayerTrans = layer.transform;
		layer.cloudPrefabs = new[] { prefab };
		layer.cloudsOnMap = new List<Cloud>(); layer.cloudOutsidemap = new List<Cloud>();
		layer.numberOfCloudOnMap = 6; layer.numberOfCloudOutsideMap = 8;
		layer.region1Max_x_value = 10f; layer.region1Max_y_value = 6f;
		layer.region2Min_x_value = 20f; layer.region2Min_y_value = 12f; layer.region2Max_x_value = 40f; layer.region2Max_y_value = 30f;
		layer.mapOuterx = 15f; layer.mapOutery = 10f;
		layer.minFrequnecy = 1f; layer.maxFrequnecy = 2f; layer.minFrequnecyOutside = 0.5f; layer.maxFrequnecyOutside = 1f;
		layer.minAmplitude = 2f; layer.maxAmplitude = 3f;
		// One frame lets the layer place its clouds.
		EngineHost.Frame();

		Assert.Equal(6, layer.cloudsOnMap.Count);
		Assert.Equal(8, layer.cloudOutsidemap.Count);
		// The 6 on-map and 8 outside clouds are all parented under the layer, 14 children in all.
		Assert.Equal(14, layer.transform.childCount);
		Vector3 wind = layer.cloudMovementDirection, across = layer.perpendicularVector;
		Assert.Equal(0f, Vector3.Dot(wind, across), 4);
		foreach (Cloud c in layer.cloudsOnMap)
		{
			Vector3 p = c.cloudTrans.localPosition, r = c.resetingPos;
			Assert.True(Mathf.Abs(p.x) <= 10f && Mathf.Abs(p.y) <= 6f);
			// Scale stays within ten percent either side of 5 × 0.66 = 3.3.
			Assert.InRange(c.cloudTrans.localScale.x, 5f * 0.66f * 0.9f, 5f * 0.66f * 1.1f);
			// Its way back in starts upwind, just off the map.
			Assert.True(Mathf.Abs(r.x) > 15f || Mathf.Abs(r.y) > 10f);
			// A zero cross product puts the reset point on the line through the cloud along the
			// wind.
			Assert.Equal(0f, Vector3.Cross(r - p, wind).magnitude, 3);
		}
		foreach (Cloud c in layer.cloudOutsidemap)
		{
			Vector3 p = c.cloudTrans.localPosition;
			Assert.True(Mathf.Abs(p.x) > 20f || Mathf.Abs(p.y) > 12f);
			Assert.True(Mathf.Abs(p.x) <= 40f && Mathf.Abs(p.y) <= 30f);
		}

		// The flag is static, so it switches movement on for every CloudLayer at once.
		CloudLayer.cloudMovementFlag = true;
		EngineHost.RunSeconds(1f);
		foreach (Cloud c in layer.cloudsOnMap)
		{
			Vector3 moved = c.cloudTrans.localPosition - c.startingPoint;
			Assert.True(moved.magnitude > 0f && moved.magnitude <= c.amplitude);
			// On-map clouds sway only across the wind, within their own amplitude.
			Assert.Equal(0f, Vector3.Cross(moved, across).magnitude, 4);
		}
		foreach (Cloud c in layer.cloudOutsidemap)
		{
			Vector3 moved = c.cloudTrans.localPosition - c.startingPoint;
			// Outside clouds sway along the wind instead; the 0.001 allows for float error at the
			// edge of the amplitude.
			Assert.True(moved.magnitude <= c.amplitude + 0.001f);
			Assert.Equal(0f, Vector3.Cross(moved, wind).magnitude, 4);
		}
	}
}

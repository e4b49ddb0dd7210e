/*
 * Drives NGUI components through the engine's frame loop in xUnit tests. Each test builds its
 * scene in code, then advances time with EngineHost.RunFrames or RunSeconds. Pointer input goes
 * through Input.HostMouse, HostPress and HostRelease, so UICamera raycasts reach collider-backed
 * widgets. The UIRoot, Widget and Label helpers build the shared scaffolding: a layer-5 root and
 * orthographic camera, sized colliders on that layer, and labels with a runtime font. Each
 * assertion checks a value worked out from timing, geometry or saved state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// NGUI's own scripts in src (tweens, typewriter, scroll bar, sprite, text list, saved options, the drag-and-drop and inventory examples)
// driven through the frame loop, with input reaching them through UICamera.
public class NguiTests : Stage
{
	/// <summary>
	/// The root, the widgets and the camera's culling mask all use this one layer; a widget left on
	/// another layer falls outside that mask.
	/// </summary>
	const int UILayer = 5;

	// A UI root scaled so one unit is one screen pixel, seen by an orthographic UICamera: local (x, y) under the root is screen (640 + x, 360 + y).
	static Transform UIRoot()
	{
		GameObject root = new GameObject("UI Root");
		root.layer = UILayer;
		root.AddComponent<UIRoot>();
		root.AddComponent<UIPanel>();
		GameObject camGo = new GameObject("UI Camera");
		// The camera sits at z = -10 looking along +z, so widgets at z 0 lie in front of it.
		camGo.transform.position = new Vector3(0f, 0f, -10f);
		Camera cam = camGo.AddComponent<Camera>();
		cam.orthographic = true;
		cam.orthographicSize = 1f;
		cam.cullingMask = 1 << UILayer;
		// UICamera on this camera turns the host mouse into raycasts and sends press, drag and
		// click events to the colliders it hits.
		camGo.AddComponent<UICamera>();
		return root.transform;
	}

	/// <summary>
	/// The BoxCollider has zero depth and sets the clickable area. For example, an 80x80 widget at
	/// local (-300, 0) covers screen x 300..380 and y 320..400.
	/// </summary>
	static GameObject Widget(string name, Transform parent, Vector2 pos, Vector2 size)
	{
		GameObject go = new GameObject(name);
		go.layer = UILayer;
		go.transform.SetParent(parent, false);
		go.transform.localPosition = pos;
		go.AddComponent<BoxCollider>().size = new Vector3(size.x, size.y, 0f);
		return go;
	}

	/// <summary>
	/// Labels get no layer and may have a null parent. Their width bounds line wrapping, as the
	/// text list test relies on.
	/// </summary>
	static UILabel Label(string name, Transform parent, int width, int height)
	{
		UILabel label = new GameObject(name).AddComponent<UILabel>();
		label.transform.SetParent(parent, false);
		label.trueTypeFont = new Font("Arial");
		label.width = width;
		label.height = height;
		return label;
	}

	/// <summary>
	/// Takes screen pixels, so Mouse(640, 160) points at local (0, -200) under the UI root.
	/// </summary>
	static void Mouse(float x, float y) { Input.HostMouse(new Vector3(x, y, 0f)); }

	[Fact]
	public void TweenScaleRunsOnRealTimeAndTweenRotationOnGameTimeEachFiringOnFinishedAtItsEnd()
	{
		GameObject a = new GameObject("Grow"), b = new GameObject("Turn");
		TweenScale grow = TweenScale.Begin(a, 1f, new Vector3(2f, 2f, 2f));
		TweenRotation turn = TweenRotation.Begin(b, 1f, Quaternion.Euler(0f, 90f, 0f));
		// Only the rotation is switched to game time; the scale keeps what Begin gave it, which
		// the timings below show to be real time.
		turn.ignoreTimeScale = false;
		int grown = 0, turned = 0;
		EventDelegate.Add(grow.onFinished, () => grown++);
		EventDelegate.Add(turn.onFinished, () => turned++);
		// At half time scale, 0.5 real seconds move the scale halfway (1 to 1.5) but the rotation
		// only a quarter (22.5 degrees). After 1.1 s the scale is done and the rotation is at 0.55
		// of its run. After 2.1 s the rotation reaches 90.
		Time.timeScale = 0.5f;

		EngineHost.RunSeconds(0.5f);
		Assert.Equal(1.5f, a.transform.localScale.x, 3);
		Assert.Equal(22.5f, b.transform.localEulerAngles.y, 2);
		EngineHost.RunSeconds(0.6f);
		Assert.Equal(new Vector3(2f, 2f, 2f), a.transform.localScale);
		Assert.True(grown == 1 && !grow.enabled);
		Assert.Equal(0, turned);
		EngineHost.RunSeconds(1f);
		Assert.Equal(90f, b.transform.localEulerAngles.y, 3);
		Assert.True(turned == 1 && grown == 1 && !turn.enabled);
	}

	[Fact]
	public void TypewriterEffectRevealsItsLabelOverTimeThenReportsFinished()
	{
		UILabel label = Label("Briefing", null, 400, 40);
		label.text = "Hello world";
		TypewriterEffect typewriter = label.gameObject.AddComponent<TypewriterEffect>();
		typewriter.mLabel = label;
		typewriter.typeWriterSound = label.gameObject.AddComponent<AudioSource>();
		// At 10 characters a second, 0.5 s reveals 5 characters ("Hello") and 1.1 s all 11. The
		// effect stays active until its completion delay runs out.
		typewriter.charsPerSecond = 10;
		int finished = 0;
		EventDelegate.Add(typewriter.onFinished, () => finished++);

		EngineHost.RunSeconds(0.5f);
		Assert.Equal("Hello", label.text);
		EngineHost.RunSeconds(0.6f);
		Assert.Equal("Hello world", label.text);
		Assert.True(typewriter.isActive);
		// The listeners hear of it dealyAfterCompletion (2 s) after the last character.
		EngineHost.RunSeconds(2f);
		Assert.Equal(1, finished);
		Assert.False(typewriter.isActive);
	}

	[Fact]
	public void ScrollBarPlacesItsThumbByValueAndSizeAndAFilledSpriteFillsItsShareOfTheAtlasRect()
	{
		UISprite thumb = new GameObject("Thumb").AddComponent<UISprite>();
		thumb.width = 200;
		thumb.height = 20;
		UIScrollBar bar = new GameObject("Bar").AddComponent<UIScrollBar>();
		bar.foregroundWidget = thumb;
		bar.value = 0.25f;
		bar.barSize = 0.5f;
		EngineHost.RunFrames(1);
		// A half-size thumb's centre runs from 0.25 to 0.75 of the track: value 0.25 puts it at 0.375.
		Assert.Equal(new Vector4(0.125f, 0f, 0.625f, 1f), thumb.drawRegion);
		// The 200-wide thumb is centred on its origin and spans -100..100. The 0.125 and 0.625
		// fractions map to x -75 and 25, and the height of 20 gives y -10..10.
		Assert.Equal(new Vector4(-75f, -10f, 25f, 10f), thumb.DODIFLMHBJD);

		UIAtlas atlas = new GameObject("Atlas").AddComponent<UIAtlas>();
		atlas.material = new Material(Shader.Find("Unlit/Transparent Colored")) { mainTexture = new Texture2D(256, 128) };
		atlas.spriteList.Add(new UISpriteData { name = "bar", x = 64, y = 32, width = 128, height = 32 });
		UISprite fuel = new GameObject("Fuel").AddComponent<UISprite>();
		fuel.atlas = atlas;
		fuel.spriteName = "bar";
		fuel.type = UIBasicSprite.ACNJJCFKLKF.Filled;
		fuel.fillDirection = UIBasicSprite.FillDirection.Horizontal;
		fuel.fillAmount = 0.25f;
		fuel.width = 128;
		fuel.height = 32;
		BNBIDMCCDEF<Vector3> verts = new BNBIDMCCDEF<Vector3>();
		BNBIDMCCDEF<Vector2> uvs = new BNBIDMCCDEF<Vector2>();
		BNBIDMCCDEF<Color> cols = new BNBIDMCCDEF<Color>();
		// OnFill is called directly on fresh buffers; a horizontal fill yields one quad, with the
		// bottom-left corner first and the top-right third.
		fuel.OnFill(verts, uvs, cols);
		Assert.Equal(4, verts.PKBACNHAIDF);
		// A quarter of the 128-wide sprite from its left edge, with the sprite's texture rect (x 64..192 of 256, y 32..64 from the top of 128).
		Assert.Equal(new Vector3(-64f, -16f), verts.buffer[0]);
		Assert.Equal(new Vector3(-32f, 16f), verts.buffer[2]);
		// u runs 64/256 = 0.25 to 192/256 = 0.75, so a quarter fill ends at 0.25 + 0.25 * 0.5 =
		// 0.375. v runs 1 - 64/128 = 0.5 to 1 - 32/128 = 0.75.
		Assert.Equal(new Vector2(0.25f, 0.5f), uvs.buffer[0]);
		Assert.Equal(new Vector2(0.375f, 0.75f), uvs.buffer[2]);
	}

	[Fact]
	public void DragDropExampleItemDraggedOntoASurfaceLeavesItsPrefabWhereItWasDropped()
	{
		Transform root = UIRoot();
		GameObject crate = EngineHost.CreateAsset("Crate", go => go.AddComponent<MeshRenderer>());
		GameObject item = Widget("CrateIcon", root, new Vector2(-300f, 0f), new Vector2(80f, 80f));
		item.AddComponent<ExampleDragDropItem>().prefab = crate;
		GameObject deck = Widget("Deck", root, new Vector2(200f, 0f), new Vector2(300f, 300f));
		deck.AddComponent<ExampleDragDropSurface>();
		// One frame passes before any input, so the components have started before UICamera sees
		// the press.
		EngineHost.RunFrames(1);

		// Screen (340, 360) is the centre of the item at local (-300, 0).
		Mouse(340f, 360f);
		Input.HostPress(KeyCode.Mouse0);
		EngineHost.RunFrames(1);
		// Ten steps of 50 and 2 pixels end at screen (840, 380), which is local (200, 20). That
		// lies inside the Deck collider's local span of x 50..350 and y -150..150.
		for (int i = 1; i <= 10; i++) { Mouse(340f + i * 50f, 360f + i * 2f); EngineHost.RunFrames(1); }
		// The item follows the pointer while dragged.
		Assert.Equal(new Vector3(200f, 20f, 0f), item.transform.localPosition);
		Input.HostRelease(KeyCode.Mouse0);
		EngineHost.RunFrames(2);

		Assert.True(item == null);
		Assert.Equal(1, deck.transform.childCount);
		Transform placed = deck.transform.GetChild(0);
		Assert.NotNull(placed.GetComponent<MeshRenderer>());
		Assert.Equal(UICamera.lastWorldPosition, placed.position);
		// Mapping the placed object back into root space shows the drop landed where the pointer
		// was released.
		Vector3 local = root.InverseTransformPoint(placed.position);
		Assert.Equal(200f, local.x, 2);
		Assert.Equal(20f, local.y, 2);
	}

	[Fact]
	public void SavedOptionAndSoundVolumeKeepTheirValuesInPlayerPrefsAcrossARestart()
	{
		Transform root = UIRoot();
		UISlider volume = new GameObject("Volume").AddComponent<UISlider>();
		volume.gameObject.AddComponent<UISoundVolume>();
		GameObject music = Widget("Music", root, Vector2.zero, new Vector2(40f, 40f));
		UIToggle toggle = music.AddComponent<UIToggle>();
		music.AddComponent<UISavedOption>();
		EngineHost.RunFrames(1);
		// Before anything is saved, the volume slider starts at 1 and the toggle is off.
		Assert.Equal(1f, volume.value);
		Assert.False(toggle.value);

		// The slider has no collider and is set directly; the toggle is changed by a click through
		// the UI.
		volume.value = 0.3f;
		Assert.True(Click.Object("Music"));
		Assert.True(toggle.value);
		EngineHost.RunFrames(1);

		// After the restart every object is rebuilt from scratch, so the asserted values must come
		// back from PlayerPrefs.
		EngineHost.Boot(dataPath, RuntimePlatform.WindowsPlayer);
		root = UIRoot();
		volume = new GameObject("Volume").AddComponent<UISlider>();
		volume.gameObject.AddComponent<UISoundVolume>();
		music = Widget("Music", root, Vector2.zero, new Vector2(40f, 40f));
		toggle = music.AddComponent<UIToggle>();
		music.AddComponent<UISavedOption>();
		EngineHost.RunFrames(1);
		// The stored 0.3 is compared to 5 decimals, since it comes back as a float.
		Assert.Equal(0.3f, volume.value, 5);
		Assert.True(toggle.value);
	}

	[Fact]
	public void ClickingTheEquipRandomItemButtonEquipsAnItemOfTheDatabaseAndShowsItsModel()
	{
		Transform root = UIRoot();
		GameObject sword = EngineHost.CreateAsset("Sword", go => go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Diffuse")));
		InvDatabase db = new GameObject("Items").AddComponent<InvDatabase>();
		// With a single item in the database, the random pick can only be this blade. Its level is
		// drawn between 3 and 7, and its colour should tint the attached model.
		InvBaseItem blade = new InvBaseItem { id16 = 1, name = "Blade", slot = InvBaseItem.CHNEIMIJEEA.Weapon, minItemLevel = 3, maxItemLevel = 7, attachment = sword, color = Color.red };
		db.items.Add(blade);
		InvEquipment hero = new GameObject("Hero").AddComponent<InvEquipment>();
		InvAttachmentPoint hand = new GameObject("Hand").AddComponent<InvAttachmentPoint>();
		hand.slot = InvBaseItem.CHNEIMIJEEA.Weapon;
		hand.transform.SetParent(hero.transform, false);
		GameObject button = Widget("Equip", root, new Vector2(0f, -200f), new Vector2(120f, 40f));
		button.AddComponent<EquipRandomItem>().equipment = hero;
		EngineHost.RunFrames(1);

		// A real press and release over the button: UICamera's ray finds it and sends OnClick.
		Mouse(640f, 160f);
		Input.HostPress(KeyCode.Mouse0);
		EngineHost.RunFrames(1);
		Input.HostRelease(KeyCode.Mouse0);
		EngineHost.RunFrames(1);

		InvGameItem equipped = hero.GetItem(InvBaseItem.CHNEIMIJEEA.Weapon);
		Assert.NotNull(equipped);
		Assert.Same(blade, equipped.baseItem);
		Assert.InRange(equipped.itemLevel, 3, 7);
		Assert.Equal(1, hand.transform.childCount);
		// The spawned sword is parented under the hand point that matches the weapon slot, and its
		// material instance carries the item's red colour.
		Assert.Equal(Color.red, hand.transform.GetChild(0).GetComponent<MeshRenderer>().material.color);
	}

	[Fact]
	public void TextListAddsParagraphsWrapsThemShowsWhatFitsAndScrollsThroughTheRest()
	{
		UILabel label = Label("ChatLines", null, 200, 60);
		label.spacingY = 4;
		UISprite thumb = new GameObject("ChatThumb").AddComponent<UISprite>();
		UIScrollBar bar = new GameObject("ChatBar").AddComponent<UIScrollBar>();
		bar.foregroundWidget = thumb;
		// With value 0 the list shows its first lines.
		bar.value = 0f;
		UITextList list = new GameObject("Chat").AddComponent<UITextList>();
		list.textLabel = label;
		list.scrollBar = bar;
		EngineHost.RunFrames(1);

		list.Add("one");
		list.Add("two");
		// Letters take 8 pixels and spaces 4: the long paragraph wraps at its last space within the 200-pixel label.
		list.Add("three four five six seven eight");
		list.Add("nine");
		// 20-pixel lines: three of the five fit, so two are left to scroll and the thumb is 3/5 of the bar.
		Assert.Equal("one\ntwo\nthree four five six seven", label.text);
		Assert.Equal(0.6f, bar.barSize, 5);
		// The label changes as soon as the value is set, without running a frame, and now shows
		// the last three of the five lines.
		bar.value = 1f;
		Assert.Equal("three four five six seven\neight\nnine", label.text);
	}

	[Fact]
	public void HostClickGoesThroughUICameraToAButtonWhoseEventDelegateFinishesTheTypewriter()
	{
		Transform root = UIRoot();
		UILabel label = Label("Story", root, 600, 40);
		label.text = "Convoy inbound";
		TypewriterEffect typewriter = label.gameObject.AddComponent<TypewriterEffect>();
		typewriter.mLabel = label;
		typewriter.typeWriterSound = label.gameObject.AddComponent<AudioSource>();
		GameObject skip = Widget("Skip", root, new Vector2(0f, -100f), new Vector2(100f, 40f));
		UIButton button = skip.AddComponent<UIButton>();
		// The delegate names the method as a string, so a click calls Finish on the typewriter
		// through reflection.
		button.onClick.Add(new EventDelegate(typewriter, "Finish"));
		EngineHost.RunSeconds(0.2f);
		// Four characters after 0.2 s means the default rate reveals 20 characters a second.
		Assert.Equal("Conv", label.text);

		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// Console output is captured so the "show" listing can be searched. The finally block
		// restores the real writer even if a command throws.
		Console.SetOut(output);
		try { Player.Run("click Skip"); Player.Run("show"); }
		finally { Console.SetOut(console); }
		Assert.False(typewriter.isActive);
		Assert.Contains("label Story: Convoy inbound", output.ToString());
		// The click through UICamera also leaves the Skip button as the selected object.
		Assert.Same(skip, UICamera.selectedObject);
	}
}

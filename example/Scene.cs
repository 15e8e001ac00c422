// The engine's part: builds the game's one scene from the real scripts, wired as the scene file would wire them.
// Missing art is a blank placeholder: plain objects, boxes for colliders, materials and sounds with names only.
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// The position is set after the parent, so x, y and z are relative to it. A null parent leaves
	/// the object at the root.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	// An object with a box collider of the given size.
	static GameObject Box(string name, float x, float y, float z, GameObject parent, float width = 1.6f, float height = 1.2f, float depth = 0.2f)
	{
		// The collider's box is the object's scale, so width, height and depth are its size.
		GameObject o = Obj(name, x, y, z, parent);
		o.transform.localScale = new Vector3(width, height, depth);
		o.AddComponent<Collider>();
		return o;
	}

	static GameObject Off(GameObject o)
	{
		o.activeSelf = false;
		return o;
	}

	static GameObject Prefab(string name, float y)
	{
		GameObject o = Obj(name, 0, y, 0);
		// Marks a template: it and its children stay out of the scene until cloned.
		o.isPrefab = true;
		o.AddComponent<BuildingDelete>();
		return o;
	}

	static GameObject Text(string name, string text)
	{
		GameObject o = Obj(name, 0, 0, 0);
		o.AddComponent<TextMesh>().text = text;
		return o;
	}

	static void Pickup<T>(string name, float x) where T : MonoBehaviour, new()
	{
		// This is dynamic because the pickup types share no base that declares these fields. The
		// box sits at y 2, halfway between the low and high points it bobs between.
		dynamic model = Box(name, x, 2, 30, null, 1, 1, 1).AddComponent<T>();
		model.LowerPoint = Obj(name + "Low", x, 1.5f, 30);
		model.UpperPoint = Obj(name + "High", x, 2.5f, 30);
		model.MoveDown = true;
	}

	// Two labels a place: the name (LineNum 0) and the score (LineNum 1).
	static void Place<T>(string place) where T : MonoBehaviour, new()
	{
		for (int line = 0; line < 2; line++)
		{
			// This is dynamic because the five place types share no base that declares LineNum.
			dynamic leader = Text(place + (line == 0 ? "Name" : "Score"), "-").AddComponent<T>();
			leader.LineNum = line;
		}
	}

	public static void Build()
	{
		// This is the menu view. Tests expect the camera back here after the shop and after a
		// restart.
		GameObject camera = Obj("Camera", 0, 14, -11.757785f);
		// Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<Animation>();
		camera.AddComponent<EndMoving>().endPoint = Obj("EndPoint", 0, 20, -25);
		GameObject buttonSound = Obj("ButtonSound", 0, 0, 0);
		buttonSound.tag = "ButtonSound";
		buttonSound.AddComponent<AudioSource>();
		GameObject ambient = Obj("MenuAmbient", 0, 0, 0);
		ambient.AddComponent<AudioSource>();

		// The menu.
		GameObject menu = Obj("Menu", 0, 0, 0);
		GameObject play = Box("Play", 0, 14.5f, 0, menu, 3, 1.5f);
		menu.AddComponent<Menu>().button = play;
		PlayButton playButton = play.AddComponent<PlayButton>();
		playButton.PlayerCamera = camera;
		playButton.MenuAmbient = ambient;
		ShopButton shopButton = Box("Shop", 0, 12, 0, menu, 3, 1.5f).AddComponent<ShopButton>();
		GameObject midPoint = Obj("MidPoint", 0, 8, 5), leftPoint = Obj("LeftPoint", -3, 8, 5), rightPoint = Obj("RightPoint", 3, 8, 5);
		// Sliding and MenuSliding share the same three points.
		Sliding sliding = Obj("SlidingMenu", 0, 8, 5).AddComponent<Sliding>();
		sliding.midPoint = midPoint;
		sliding.leftPoint = leftPoint;
		sliding.rightPoint = rightPoint;
		MenuSliding dragMenu = Obj("DragMenu", 0, 8, 5).AddComponent<MenuSliding>();
		dragMenu.midPoint = midPoint;
		dragMenu.leftPoint = leftPoint;
		dragMenu.rightPoint = rightPoint;

		// The shop: the fixed elements, and the list that scrolls.
		GameObject elements = Off(Obj("ShopElements", 0, 41, 0));
		Box("Exit", 2.6f, -2, 0, elements);
		GameObject begunokUp = Obj("BegunokUp", 3.4f, 4, 0, elements), begunokDown = Obj("BegunokDown", 3.4f, -4, 0, elements);
		Begunok begunok = Obj("Begunok", 3.4f, 4, 0, elements).AddComponent<Begunok>();
		begunok.DirectionUp = begunokUp;
		begunok.DirectionDown = begunokDown;
		GameObject list = Off(Obj("ShopList", 0, 41, 0));
		Shop shop = list.AddComponent<Shop>();
		shop.CameraP = camera;
		shop.ShopElements = elements;
		shop.NECWindow = Off(Obj("NECWindow", 0, 0, -1, elements));
		shop.Error = new AudioClip { name = "Error" };
		shop.SoldSound = new AudioClip { name = "Sold" };
		shop.DirectionUp = Obj("DirectionUp", 0, 0, 0, elements);
		shop.DirectionDown = Obj("DirectionDown", 0, 3, 0, elements);
		shop.BegunokUp = begunokUp;
		shop.BegunokDown = begunokDown;
		shop.Begunok = begunok.gameObject;
		// Same order as the RageBuy, FreezerBuy, StealthBuy and EmpBuy buttons.
		shop.activeSlot = new[] { Obj("RageSlot", 0, 0, 1, list), Obj("FreezerSlot", 0, 0, 1, list), Obj("StealthSlot", 0, 0, 1, list), Obj("EmpSlot", 0, 0, 1, list) };
		shop.passiveSlot = new GameObject[4];
		for (int i = 0; i < 4; i++)
			shop.passiveSlot[i] = Obj("PassiveSlot" + i, 0, 0, 1, list);
		Box("RageBuy", -2.6f, 5, 0, list);
		Box("FreezerBuy", 0, 5, 0, list);
		Box("StealthBuy", 2.6f, 5, 0, list);
		Box("EmpBuy", -2.6f, 3, 0, list);
		ToxicShop toxic = list.AddComponent<ToxicShop>();
		// Each price and equip pair shares a spot, and only one of the pair shows at a time.
		toxic.ToxicPrice = Box("ToxicPrice", 0, 3, 0, list);
		toxic.ToxicEquip = Off(Box("ToxicEquip", 0, 3, 0, list));
		AdShop ad = list.AddComponent<AdShop>();
		ad.AdPrice = Box("AdPrice", 2.6f, 3, 0, list);
		ad.AdEquip = Off(Box("AdEquip", 2.6f, 3, 0, list));
		DoubleCoins doubleCoins = list.AddComponent<DoubleCoins>();
		doubleCoins.DoublePrice = Box("DoublePrice", -2.6f, 0.5f, 0, list);
		doubleCoins.DoubleEquip = Off(Box("DoubleEquip", -2.6f, 0.5f, 0, list));
		StealthShop stealth = list.AddComponent<StealthShop>();
		stealth.Upgrade = Obj("Upgrade", 0, 0.5f, 0.5f, list);
		// One price per level, all hidden at first.
		stealth.StealthPrices = new GameObject[6];
		for (int i = 0; i < 6; i++)
			stealth.StealthPrices[i] = Off(Box("StealthPrice" + i, 0, 0.5f, 0, list));
		PassiveShopButtons passive = list.AddComponent<PassiveShopButtons>();
		passive.Buy = Box("Buy", 2.6f, 0.5f, 0, list);
		passive.Equip = Off(Box("Equip", -2.6f, -2, 0, list));
		passive.unEquip = Off(Box("unEquip", 0, -2, 0, list));
		shopButton.Shop = list;
		shopButton.ShopElements = elements;
		shopButton.CameraP = camera;
		GameObject lights = Obj("Lights", 0, 41, 5);
		lights.AddComponent<LightsOff>().ShopLight = Obj("ShopLight", 0, 0, 0, lights);

		// The HUD and the game-over panel.
		GameObject gameOver = Off(Text("GameOver", ""));
		gameOver.AddComponent<OverWindow>();
		gameOver.AddComponent<EarnedCoinText>();
		Text("Coins", "").AddComponent<CoinText>();
		Text("Distance", "").AddComponent<DistanceText>();
		Text("Record", "").AddComponent<RecordText>();
		GameObject slot = Text("Slot", "");
		slot.AddComponent<SlotText>().Fon = Obj("SlotBackground", 0, 0, 0);
		Obj("GameGUI", 0, 0, 0).AddComponent<GameGUI>().GameBar = Off(Obj("GameBar", 0, 0, 0));
		Obj("EmpBar", 0, 0, 0).AddComponent<Duration>();
		GameObject vignette = Obj("Vignette", 0, 0, 0);
		vignette.AddComponent<VinnateSize>().vinnate = vignette;
		Obj("DayBonuses", 0, 0, 0).AddComponent<DayBonuses>().Reward = true;

		// The player.
		GameObject player = Box("Player", 0, 1, 0, null, 1, 1, 1);
		player.tag = "Player";
		PlayerMain playerMain = player.AddComponent<PlayerMain>();
		playerMain.Slot = slot;
		playerMain.GameOver = gameOver;
		player.AddComponent<Range>().RecText = Text("RecordLabel", "");
		SkinChanging skin = player.AddComponent<SkinChanging>();
		// Each Material field gets a material named after the field, and the skin tests check it
		// by that name.
		foreach (var field in typeof(SkinChanging).GetFields())
			if (field.FieldType == typeof(Material))
				field.SetValue(skin, new Material { name = field.Name });
		skin.wheel = Obj("Wheel", 0, -0.3f, 0, player);
		skin.wheel.AddComponent<WheelRotate>();
		skin.eye = Obj("Eye", 0, 0.3f, 0.4f, player);
		skin.plight = Obj("PlayerLight", 0, 0.5f, 0, player);
		// The skin script sets materials through these renderers.
		foreach (GameObject part in new[] { skin.wheel, skin.eye, skin.plight })
			part.AddComponent<Renderer>();

		// The track: its prefabs, the first spawner, the pickups and the hazards.
		GameObject[] pieces = new GameObject[18];
		for (int i = 0; i < 17; i++)
			pieces[i] = Prefab("Piece" + i, 0);
		pieces[17] = Prefab("Middle", 0);
		// Child of Middle, so each cloned Middle brings its own spawner.
		worldGeneration next = Obj("Spawner", 0, 0, 0, pieces[17]).AddComponent<worldGeneration>();
		next.StartSpawn = false;
		GameObject[] boosters = { Prefab("Booster0", 1), Prefab("Booster1", 1), Prefab("Booster2", 1), Prefab("Booster3", 1) };
		GameObject heli = Prefab("Helicopter", 10);
		heli.AddComponent<HeliTriggerMoving>();
		GameObject colonnade = Prefab("Colonnade", 0);
		// Prefab places at x 0, so the offset is set afterward.
		colonnade.transform.localPosition = new Vector3(25, 0, 0);
		worldGeneration first = Obj("Spawner", 0, 0, 5).AddComponent<worldGeneration>();
		// Both get the same arrays. Cloning remaps only references inside the copied object, so
		// these stay shared.
		foreach (worldGeneration spawner in new[] { first, next })
		{
			spawner.Player = player;
			spawner.Colonnada = colonnade;
			spawner.Generation = pieces;
			spawner.Objects = boosters;
			spawner.Enemy = new GameObject[0];
			spawner.Heli = heli;
		}
		// Pickups sit in a row at z 30, spaced in x so that touching one doesn't touch another.
		Pickup<ShockerModel>("Shocker", -10);
		Pickup<FreezerModel>("Freezer", -5);
		Pickup<EMPModel>("EMP", 5);
		Pickup<StealthModel>("Stealth", 10);
		Box("HeliLight", 0, 1, 40, null, 2, 2, 2).AddComponent<HeliLightMoving>().player = player;
		Obj("Safe", 0, 0, 0).AddComponent<Safe>();
		Obj("Enemy", 10, 0, 50).AddComponent<EnemyMoving>();

		// The online top five.
		Place<FirstPlace>("First");
		Place<SecondPlace>("Second");
		Place<ThirdPlace>("Third");
		Place<FourPlace>("Fourth");
		Place<FifthPlace>("Fifth");
	}
}

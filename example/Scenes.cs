/*
 * Builds each level's object tree in code. Register enters three builders with Host in build
 * order, so LoadLevel by name or index reaches Logo at 0, Intro (built by Menu) at 1 and play at
 * 2. The helpers create named, tagged and parented objects and attach components, running a setter
 * on each new component to hand scripts their references and numbers. Host.Load holds off waking
 * while a builder runs, so every field is set before any Awake or Start. Objects to be copied at
 * run time hang under inactive roots named Prefabs, and Resources in play, so their scripts stay
 * dormant.
 */
using UnityEngine;

/// <summary>
/// Builds the game's three levels in code, in build order, with what the scripts look up
/// (../shared/scenes.md). Art and sound are named placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order fixes the level indexes; the menu builder is registered under the name Intro.
	/// </summary>
	public static void Register()
	{
		Host.AddLevel("Logo", Logo);
		Host.AddLevel("Intro", Menu);
		Host.AddLevel("play", Play);
	}

	/// <summary>
	/// Passing active false turns off the object itself and with it everything later parented under
	/// it.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		if (tag != null)
		{
			go.tag = tag;
		}
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The setter runs right after AddComponent, while the level is still building. The component
	/// is returned so one script can be put into another's field.
	/// </summary>
	static T Add<T>(GameObject go, System.Action<T> set = null) where T : Component, new()
	{
		T component = go.AddComponent<T>();
		if (set != null)
		{
			set(component);
		}
		return component;
	}

	/// <summary>
	/// A sprite left at "" shows as sprite "" in Show.
	/// </summary>
	static UISprite Sprite(string name, GameObject parent, string sprite = "", bool active = true)
	{
		return Add<UISprite>(Obj(name, parent, null, active), s => s.spriteName = sprite);
	}

	/// <summary>
	/// Returns the object rather than the UILabel, so a label script can be added beside it.
	/// </summary>
	static GameObject Label(string name, GameObject parent, string text = "")
	{
		GameObject go = Obj(name, parent);
		Add<UILabel>(go, l => l.text = text);
		return go;
	}

	static GameObject Button(string name, GameObject parent, bool active = true)
	{
		GameObject go = Obj(name, parent, null, active);
		Add<UIButton>(go);
		return go;
	}

	// An on/off switch: its script, its state sprite and its off and on buttons.
	static void Switch<T>(GameObject parent, string name, string sprite, string off, string on) where T : Component, new()
	{
		// The script sits on the switch object, and the state sprite and both buttons are its
		// children. Every switch reuses the names OffButton and OnButton (offButton and onButton
		// in play), so a button name alone doesn't single out one switch.
		GameObject go = Obj(name, parent);
		Add<T>(go);
		Sprite(sprite, go);
		Button(off, go);
		Button(on, go);
	}

	/// <summary>
	/// playing true starts the source while the level builds, so Show reports it playing from the
	/// first frame.
	/// </summary>
	static AudioSource Audio(GameObject go, string clip, bool playing)
	{
		return Add<AudioSource>(go, a =>
		{
			a.clip = new AudioClip(clip);
			if (playing)
			{
				a.Play();
			}
		});
	}

	/// <summary>
	/// Each collidable object gets a Collider2D, because a trigger message carries the other
	/// object's Collider2D. Its tag lets Program's contact commands find it by tag.
	/// </summary>
	static GameObject Solid(string name, GameObject parent, string tag)
	{
		GameObject go = Obj(name, parent, tag);
		Add<Collider2D>(go);
		return go;
	}

	static GameObject Animated(string name, GameObject parent, string tag = null)
	{
		GameObject go = Obj(name, parent, tag);
		Add<Animator>(go);
		return go;
	}

	static void Logo()
	{
		GameObject logo = Obj("Logo");
		UISprite black = Sprite("BlackBG", logo, "black");
		UISprite mark = Sprite("Logo", logo, "logo");
		// Intro gets the black background, a one-element logo array and a wait of 2 seconds.
		Add<Intro>(logo, s =>
		{
			s.BlackBG = black;
			s.Logo = new[] { mark };
			s.waittime = 2f;
		});
	}

	static void Menu()
	{
		// Sound objects come first so their clips can go into the scripts' arrays; each array
		// holds the clip of the source on the same object.
		GameObject effects = Obj("maineffsound");
		AudioSource button = Audio(effects, "button", false);
		// effect is kept to hand to Characterselection below.
		maineffsound effect = Add<maineffsound>(effects, s => s._Audio = new[] { button.clip });
		GameObject music = Obj("main_bgm");
		AudioSource menuMusic = Audio(music, "menu music", true);
		Add<mainSoundManager>(music, s => s.Sound = new[] { menuMusic.clip });

		// Nothing under this inactive root is active in hierarchy, so while they stay here Host
		// neither wakes nor runs its scripts.
		GameObject prefabs = Obj("Prefabs", null, null, false);
		// One Coming sprite is shared by the store popup and by the Facebook, Twitter and Link
		// buttons.
		GameObject coming = Sprite("Coming", prefabs, "coming soon").gameObject;
		GameObject options = Obj("Optionspopup", prefabs);
		Add<Optionspopup>(options);
		GameObject window = Obj("Optionswindow", options);
		Switch<main_bgm>(window, "BgmOption", "BgmOn", "OffButton", "OnButton");
		Switch<Maineffectsmanager>(window, "SoundOption", "SoundOnSprite", "OffButton", "OnButton");
		Switch<Vibrationmain>(window, "VibrationOption", "VibrationOnSprite", "OffButton", "OnButton");
		Switch<mainDistance>(window, "DistanceOption", "DistanceOnSprite", "OffButton", "OnButton");
		// The manual starts inactive, and so does its ExitButton, while NextButton is active.
		GameObject manual = Obj("GameManual", options, null, false);
		Add<GameManual>(manual);
		Sprite("HoldSprite", manual, "fs_option_text_01_v01");
		Button("ExitButton", manual, false);
		Button("NextButton", manual);
		Sprite("ExplanationSprite", manual, "fs_option_image_01_v01");

		GameObject entry = Obj("QuestEntry", prefabs);
		Add<QuestLabel>(entry);
		Label("QuestTitleLabel", entry);
		Label("QuestContentLabel", entry);
		GameObject quest = Obj("Quest", prefabs);
		Add<Quest>(quest);
		// QuestGrid sits under QuestScrollView under Quest. It carries UIGrid, whose Reposition
		// stacks children 200 apart, and QuestGrid, given the QuestEntry prefab and 5.
		GameObject grid = Obj("QuestGrid", Obj("QuestScrollView", quest));
		Add<UIGrid>(grid);
		Add<QuestGrid>(grid, g =>
		{
			g._Qust = entry;
			g._qust = 5;
		});
		// Each stats label gets its script beside its UILabel, and the whole panel starts
		// inactive.
		GameObject stats = Obj("StatsScrollView", quest, null, false);
		Add<totalattemptslabel>(Label("TotalAttempts", stats));
		Add<totaljumplabel>(Label("TotalJumps", stats));
		Add<totalcombolabel>(Label("TotalCombos", stats));
		Add<haveaccessorylabel>(Label("Accessories", stats));
		Button("QuestButton", quest);
		Button("StatsButton", quest);
		GameObject store = Obj("Storepopup", prefabs);
		Add<Storepopup>(store, s => s._Game = coming);

		// Of the menu's scripts, only those on the two sound objects and on Scenemanager, Toexit
		// and Characterselection wake and start at load, since Main, Off and SelectWindow begin
		// inactive. The name QuestButton appears both here and in the Quest prefab.
		GameObject root = Obj("Intro_UIRoot");
		GameObject manager = Obj("Scenemanager", root);
		Add<Scenemanager>(manager);
		Add<Toexit>(manager);
		GameObject selection = Obj("Characterselection", manager);
		Add<Characterselection>(selection, s => s._Maineffsound = effect);
		Add<SelectWindow>(Obj("SelectWindow", selection, null, false));
		GameObject main = Obj("Main", manager, null, false);
		Add<Main_start_Button>(Obj("StartButton", main));
		// Main's buttons point at the prefab objects above, not at copies.
		Add<Options_Button>(Obj("OptionsButton", main), s => s._optionspopup = options);
		Add<Quest_Button>(Obj("QuestButton", main), s => s._quest = quest);
		Add<Store_Button>(Obj("StoreButton", main), s => s._coming = store);
		Add<Facebook_Button>(Obj("FacebookButton", main), s => s._coming = coming);
		Add<Twitter_Button>(Obj("TwitterButton", main), s => s._coming = coming);
		Add<Link>(Obj("LinkButton", main), s => s._Game = coming);
		Add<Off>(Obj("Off", manager, null, false));
		Obj("Intro", manager);
	}

	// A stage section: its ground and marker; the first section of a difficulty holds the blocks,
	// fruit and obstacles, and the sixth the ending and the door.
	static GameObject Section(string name, int number, GameObject prefabs, GameObject[] blocks, GameObject[] foods)
	{
		// Each call makes a new section under prefabs, so each difficulty's first section is a
		// separate object.
		GameObject section = Obj(name, prefabs);
		Add<GroundMove>(Solid("Ground", section, "Ground"));
		// The marker's name and tag are both StageCheck_ plus the number, e.g. StageCheck_3.
		Solid("StageCheck_" + number, section, "StageCheck_" + number);
		if (number == 1)
		{
			foreach (string block in new[] { "BlockA1", "BlockA2", "BlockA3", "BlockB", "BlockC" })
			{
				// Tags follow the block letter: BlockB gets b, BlockC gets c, and BlockA1 to
				// BlockA3 get a. These match the tags of the FruitA, FruitB and FruitC prefabs in
				// Play.
				Add<Animator>(Solid(block, section, block == "BlockB" ? "b" : block == "BlockC" ? "c" : "a"));
			}
			// blocks and foods are read at indexes 0 to 2, so each needs at least three prefabs.
			Add<combo>(Obj("RandomBlock", section), s =>
			{
				s._Game1 = blocks[0];
				s._Game2 = blocks[1];
				s._Game3 = blocks[2];
			});
			GameObject food = Obj("Food", section);
			Add<Item>(food, s =>
			{
				s._cheese = foods[0];
				s._ham = foods[1];
				s._pizza = foods[2];
			});
			// Food spins at 90 around z.
			Add<Rotation>(food, s => s._speed = new Vector3(0, 0, 90));
			Solid("Damage1", section, "Damagezone");
			Solid("Damage2", section, "Damagezone");
			Solid("Safe", section, "SafeZone");
			Solid("Platform", section, "ani_a");
			GameObject spring = Solid("Spring", section, "Jumping");
			Add<Animator>(spring);
			Add<jumping>(spring);
			Solid("Bounce", section, "gg");
		}
		// Sections 2 to 5 get only their ground and marker.
		if (number == 6)
		{
			Solid("Endingssin", section, "Endingssin");
			Solid("Door", section, "end");
		}
		return section;
	}

	static void Play()
	{
		// Play builds its copy-at-run-time objects under an inactive Prefabs root and its boards
		// under an inactive Resources root. Then come the camera, sound, GM and player, and last
		// the active PlayUI.
		GameObject prefabs = Obj("Prefabs", null, null, false);
		GameObject pink = Animated("pink", prefabs);
		GameObject red = Animated("Red", prefabs);
		GameObject yellow = Animated("yellow", prefabs);
		// Resources.Load here searches a root named Resources by path, so these are found as
		// Board/pinkboard, Board/Redboard and Board/yellowboard.
		GameObject boards = Obj("Board", Obj("Resources", null, null, false));
		Animated("pinkboard", boards);
		Animated("Redboard", boards);
		Animated("yellowboard", boards);

		GameObject pause = Obj("Pausepopup", prefabs);
		Add<pausepopup>(pause);
		Add<mainSelection>(Obj("mainSelection", pause, null, false));
		Add<Selectionpaus>(Obj("Selection", pause, null, false));
		Switch<bgm>(pause, "BgmSwitch", "bgmSprite", "offButton", "onButton");
		Switch<soundeff>(pause, "SoundeffSwitch", "soundeffSprite", "offButton", "onButton");
		Switch<vibration>(pause, "VibrationSwitch", "vibrationSprite", "offButton", "onButton");
		Switch<distance>(pause, "DistanceSwitch", "distanceSprite", "offButton", "onButton");

		GameObject result = Obj("Resultpopup", prefabs);
		Add<GameOver>(result);
		Add<retry>(Obj("retry", result, null, false));
		Add<gomain>(Obj("Gomain", result, null, false));
		GameObject information = Obj("Information", result);
		Add<Information>(information);
		Sprite("modeSprite", information);
		Sprite("clearSprite", information, "clear", false);
		GameObject progress = Obj("ProgressSprite", result);
		// The UISprite goes straight onto the ProgressSprite object so that it shares the object
		// with its script, which also has a Label child.
		Add<UISprite>(progress, s => s.spriteName = "progress");
		Add<ProgressSprite>(progress);
		Label("Label", progress);
		Add<Playtime>(Label("Playtime", result));
		Add<ComboLabel>(Label("ComboLabel", result));
		Add<JumpCount>(Label("JumpCount", result));
		Add<GamesPlayed>(Label("GamesPlayed", result));

		GameObject levelstats = Obj("Levelstats", prefabs);
		Add<Levelstats>(levelstats);
		foreach (string label in new[] { "attenLabel", "comboLabel", "crazyLabel", "hardLabel", "jumpLabel", "nomalLabel", "stagenameLabel" })
		{
			Label(label, levelstats);
		}
		GameObject item = Button("InventoryItem", prefabs);
		Add<ItemButton>(item);
		Sprite("ItemlockSprite", item, "lock");
		GameObject inventory = Obj("Inventory", prefabs);
		Add<LabaInventoryScript>(inventory, s => s._item = item);

		// Each fruit prefab has an Animator, its letter tag and a Collider2D.
		GameObject[] blocks = { Animated("FruitA", prefabs, "a"), Animated("FruitB", prefabs, "b"), Animated("FruitC", prefabs, "c") };
		foreach (GameObject block in blocks)
		{
			Add<Collider2D>(block);
		}
		GameObject[] foods = { Obj("cheese", prefabs), Obj("ham", prefabs), Obj("pizza", prefabs) };
		// Each difficulty gets its own first section, and all three share the same fruit and food
		// prefabs.
		GameObject normal = Section("Normal_1Stage_1", 1, prefabs, blocks, foods);
		GameObject hard = Section("Hard_1Stage_1", 1, prefabs, blocks, foods);
		GameObject crazy = Section("Crazy_1Stage_1", 1, prefabs, blocks, foods);
		// The array is indexed by section number, so slots 0 and 1 stay null, and only Hard has
		// sections 2 to 6.
		GameObject[] sections = new GameObject[7];
		for (int n = 2; n <= 6; n++)
		{
			sections[n] = Section("Hard_1Stage_" + n, n, prefabs, blocks, foods);
		}

		GameObject camera = Obj("Main Camera");
		AudioSource runMusic = Audio(camera, "run music", false);
		Add<playBGM>(camera, s => s.Sound = new[] { runMusic.clip });
		// follow is kept so its target can be set once the player exists below.
		Cameraplay follow = Add<Cameraplay>(camera, s =>
		{
			s.smoothTime = 0.3f;
			s.smoothTime1 = 0.3f;
		});
		Add<FPSDisplay>(camera);
		Add<movetest>(camera);
		GameObject music = Obj("Gamesound");
		AudioSource selectMusic = Audio(music, "stage select music", true);
		Gamesound gamesound = Add<Gamesound>(music, s => s.Sound = new[] { selectMusic.clip });
		GameObject effects = Obj("soundeff");
		AudioSource effect = Audio(effects, "effect", false);
		effsound effsound = Add<effsound>(effects, s => s._Audio = new[] { effect.clip });
		// soundeff carries both effsound and SoundManager, each with the same single clip.
		Add<SoundManager>(effects, s => s.Sound = new[] { effect.clip });
		Add<ParticleSystem>(Obj("particle"));
		Add<SavingData>(Obj("SavingData"));
		GameObject background = Obj("Background");
		Add<Renderer>(background);
		Add<graund>(background);
		GameObject ground = Obj("GroundTexture");
		Add<Renderer>(ground);
		Add<movegraun>(ground);
		Add<GM>(Obj("GM"), s =>
		{
			// pink, red and yellow are the animated prefabs built at the top of Play.
			s._pink = pink;
			s._red = red;
			s._yello = yellow;
			s.Life = 2;
			s._jump = 7;
			s._jumping = 10;
			s._bgspeed = 0.1f;
			s._BGgraundspeed = 0.5f;
			s._Dis = 60;
		});

		// Program's contact commands find the player by the name Player. Because it sits at x = -4
		// and has a Rigidbody2D, Show prints its position and velocity.
		GameObject player = Solid("Player", null, "Player");
		player.transform.localPosition = new Vector3(-4, 0, 0);
		follow.targrt = player.transform;
		Add<Rigidbody2D>(player);
		// Space is the key that "key Space" presses.
		Add<CharacterMove>(player, s => s._Key = KeyCode.Space);
		// Characterconflict and Life both point at the same Resultpopup prefab.
		Add<Characterconflict>(player, s => s._END = result);
		Add<Animationmanager>(player);
		Add<StageCheck>(player, s =>
		{
			// Only the Hard sections 2 to 6 are handed over; no Normal or Crazy later sections
			// exist.
			s._Hard_1Stage_2 = sections[2];
			s._Hard_1Stage_3 = sections[3];
			s._Hard_1Stage_4 = sections[4];
			s._Hard_1Stage_5 = sections[5];
			s._Hard_1Stage_6 = sections[6];
		});
		Add<deletestage>(player);
		Obj("Stage");

		GameObject ui = Obj("PlayUI");
		GameObject stageSelect = Obj("stage", ui);
		Add<stage>(stageSelect, s =>
		{
			// stage and Selectionstage both get the Gamesound script and the three first sections.
			s._Gamesound = gamesound;
			s._stage1normal = normal;
			s._stage1hard = hard;
			s._stage1crazy = crazy;
		});
		GameObject select = Obj("Selectionstage", stageSelect);
		Add<Selectionstage>(select, s =>
		{
			s._Levelstats = levelstats;
			s._Inventory = inventory;
			s._stage1normal = normal;
			s._stage1hard = hard;
			s._stage1crazy = crazy;
			s._Effsound = effsound;
			s._Gamesound = gamesound;
		});
		foreach (string button in new[] { "normalButton", "hardButton", "crazyButton", "startButton" })
		{
			Button(button, select);
		}
		Label("stagenameLabel", select, "Stage 1. Pudding");
		GameObject life = Obj("Life", ui);
		Add<Life>(life, s => s._GameOverpopup = result);
		Sprite("heart1", life, "fs_play_chance_01_v01");
		Sprite("heart2", life, "fs_play_chance_01_v01");
		GameObject itemshow = Obj("Itemshow", ui);
		Add<Itemshow>(itemshow);
		Sprite("Item1Sprite", itemshow);
		Sprite("Item2Sprite", itemshow);
		Sprite("Item3Sprite", itemshow);
		Add<PauseButton>(Obj("PauseButton", ui), s => s._pausepopup = pause);
		Add<JumpButton>(Obj("JumpButton", ui));
		Add<PlayButton>(Obj("PlayButton", ui));
		GameObject playUi = Obj("playUI", ui);
		Add<playUI>(playUi);
		GameObject distance = Obj("Distance", playUi);
		Add<playDistance>(distance);
		Label("Label", distance);
	}
}

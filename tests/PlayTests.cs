/*
 * Drives level 2, the stage select and the run, through GameTest's typed commands. Select loads
 * the level with preset preferences. StartRun adds a difficulty click, the start click and 1.8
 * seconds of waiting, after which the ground moves. Collisions and triggers are played as hit,
 * leave, enter and exit commands on named objects, and input as key, press and release. Checks
 * read the shared statics in Variables, the GM and Characterconflict singletons, Animator
 * triggers, PlayerPrefs, and Host's recorded errors, vibrations and GUI text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	// The stage select of a first run with the pink character and its board.
	static void Select(params object[] prefs)
	{
		// The caller's pairs come after the defaults and Begin sets them in order, so
		// Select("gameBGM", 0) or Select("ItemNumber", "") overrides the default value.
		Begin("play", new object[] { "char", 1, "ItemNumber", "00", "gameBGM", 1 }.Concat(prefs).ToArray());
	}

	// A run on page 1, slid in until the ground moves.
	static void StartRun(string difficulty = "normalButton", params object[] prefs)
	{
		Select(prefs);
		// 1.8 seconds is where the speed first reads 5.2. StartButtonStartsTheRun still sees 0 at
		// 1.6 seconds.
		Play("click Selectionstage " + difficulty, "click Selectionstage startButton", "wait 1.8");
	}

	static Transform Player
	{
		// GameObject.Find skips inactive objects, so this throws if the player is inactive.
		get { return GameObject.Find("Player").transform; }
	}

	static string Trigger(string name)
	{
		// lastTrigger holds only the most recent trigger, so earlier triggers in the same step are
		// not seen.
		return Get<Animator>(name).lastTrigger;
	}

	[Fact]
	public void StageSelectSetsTheDifficultyAndMovesThroughThreePages()
	{
		Select();
		Play("click Selectionstage hardButton");
		// A difficulty click is stored twice, in the Variables static and on the Selectionstage
		// singleton.
		Assert.Equal(Difficulty.hardset, Variables.Difficultybump);
		Assert.Equal(Difficulty.hardset, Selectionstage.INSTENS()._Difficulty);
		Play("click Selectionstage crazyButton");
		Assert.Equal(Difficulty.crazy, Variables.Difficultybump);
		UILabel name = Get<UILabel>("stagenameLabel");
		// Pages are held between 1 and 3: Left on page 1 stays at 1, and three Right clicks from
		// page 1 stop at 3.
		Play("click Selectionstage LeftButton");
		Assert.Equal(1, Selectionstage.INSTENS()._Page);
		Play("click Selectionstage RightButton");
		Assert.Equal("스테이지 2", name.text);
		Play("click Selectionstage RightButton", "click Selectionstage RightButton");
		Assert.Equal("스테이지 3", name.text);
		Assert.Equal(3, Selectionstage.INSTENS()._Page);
		Play("click Selectionstage LeftButton", "click Selectionstage LeftButton");
		Assert.Equal("Stage 1. Pudding", name.text);
		Play("click Selectionstage CloseButton");
		// CloseButton leaves the stage select for level 1.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LevelStatsShowTheSavedFigures()
	{
		Select("retystartHa", 4, "totaljump", 12, "totalcombo", 3);
		PlayerPrefs.SetFloat("nofruition", 0.5f);
		PlayerPrefs.SetFloat("crfruition", 0.25f);
		Play("click Selectionstage hardButton", "click Selectionstage InformationButton");
		// With hard chosen, the attempts label shows the hard retry count, 4.
		Assert.Equal("4", Get<UILabel>("attenLabel").text);
		Assert.Equal("Stage 1. Pudding", Find("Levelstats").transform.FindChild("stagenameLabel").GetComponent<UILabel>().text);
		Assert.Equal("12", Get<UILabel>("jumpLabel").text);
		Assert.Equal("3", Get<UILabel>("comboLabel").text);
		Assert.Equal("50%", Get<UILabel>("nomalLabel").text);
		// No hard progress was saved, so this label holds only the percent sign. The saved normal
		// 0.5 and crazy 0.25 show as 50% and 25%.
		Assert.Equal("%", Get<UILabel>("hardLabel").text);
		Assert.Equal("25%", Get<UILabel>("crazyLabel").text);
		Play("click Levelstats CloseButton");
		Assert.False(Shown("Levelstats"));
	}

	[Fact]
	public void InventoryOffersItsFirstItemForTwoSeconds()
	{
		Select();
		Play("click Selectionstage InventoryButton");
		Transform grid = Find("Inventory").transform;
		// The inventory has sixteen items named by two digits. On a fresh board only "00" has its
		// lock sprite inactive.
		Assert.Equal(new[] { "00", "01", "10", "11", "20", "21", "30", "31", "40", "41", "50", "51", "60", "61", "70", "71" }, grid.Cast<Transform>().Select(t => t.name));
		Assert.False(grid.FindChild("00").FindChild("ItemlockSprite").gameObject.activeSelf);
		Assert.True(grid.FindChild("71").FindChild("ItemlockSprite").gameObject.activeSelf);
		// ItemNumber is cleared first, so if clicking the locked "71" still leaves it empty, the
		// locked item saved nothing.
		PlayerPrefs.SetString("ItemNumber", "");
		Play("click 71 Itembutton");
		Assert.Equal("", PlayerPrefs.GetString("ItemNumber"));
		Play("click 00 Itembutton");
		Assert.Equal("00", PlayerPrefs.GetString("ItemNumber"));
		// After a pick the inventory closes by itself within two seconds.
		Play("wait 2");
		Assert.False(Shown("Inventory"));
		Play("click Selectionstage InventoryButton", "click Inventory CloseButton");
		Assert.False(Shown("Inventory"));
	}

	[Fact]
	public void ChosenItemPutsTheBoardUnderThePlayerInTheNextRun()
	{
		Select("ItemNumber", "", "selectchack", 1);
		// With no item saved, the player has one child and no board.
		Assert.Single(Player.Cast<Transform>());
		// Errors are counted here instead of asserting none, so only the steps that follow must
		// add none.
		int errors = Host.Errors.Count;
		// The item is picked, level 1 is loaded and the StartButton loads the play level again,
		// and only then does the board appear as a clone under Player.
		Play("click Selectionstage InventoryButton", "click 00 Itembutton", "click Selectionstage CloseButton", "click StartButton GoCharacterselection");
		Assert.Same(Player, GameObject.Find("pinkboard(Clone)").transform.parent);
		Play("click Selectionstage startButton", "wait 1.8", "hit Ground");
		// The board takes the same move trigger as the character when the ground is hit.
		Assert.Equal("move", Trigger("pinkboard(Clone)"));
		Assert.Equal(errors, Host.Errors.Count);
	}

	[Fact]
	public void StartButtonStartsTheRun()
	{
		Select();
		Play("click Selectionstage startButton");
		// No difficulty was clicked, yet the first normal section is placed under Stage.
		Transform section = GameObject.Find("Normal_1Stage_1(Clone)").transform;
		Assert.Same(GameObject.Find("Stage").transform, section.parent);
		Assert.False(Shown("Selectionstage"));
		Assert.Equal(1, Variables._gamestart);
		Assert.Equal(-3.96f, Player.localPosition.x, 3);
		// Each new section holds one random block and one of three foods.
		Assert.Single(section.FindChild("RandomBlock").Cast<Transform>());
		Transform food = section.FindChild("Food");
		Assert.Contains(food.Cast<Transform>().Single().name, new[] { "cheese(Clone)", "ham(Clone)", "pizza(Clone)" });
		// For at least 1.6 seconds after start the run stands still with the camera's music off.
		// By 1.8 seconds both are running.
		Play("wait 1.6");
		Assert.Equal(0f, GM.INSTENS()._speed);
		Assert.False(Get<AudioSource>("Main Camera").isPlaying);
		Play("wait 0.2");
		Assert.Equal(5.2f, GM.INSTENS()._speed);
		Assert.True(Get<AudioSource>("Main Camera").isPlaying);
		Assert.True(food.eulerAngles.z > 0f);
		Transform ground = section.FindChild("Ground");
		float x = ground.localPosition.x;
		float offset = Get<Renderer>("GroundTexture").material.mainTextureOffset.x;
		// Over one second at speed 5.2 the ground moves 5.2 to the left, while the ground texture
		// offset grows by 0.5. Both are compared to one decimal.
		Play("wait 1");
		Assert.Equal(-5.2f, ground.localPosition.x - x, 1);
		Assert.Equal(0.5f, Get<Renderer>("GroundTexture").material.mainTextureOffset.x - offset, 1);
		Assert.True(Get<Renderer>("Background").material.mainTextureOffset.x > 0f);
		// Normal progress is elapsed time over 60 seconds: for example, a _timeCnt of 3 would give
		// 0.05.
		Assert.Equal(GM.INSTENS()._timeCnt / 60f, Variables.nofruition, 4);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MusicStaysMutedWithoutTheMusicSettingAndLaterPagesStartWithoutASection()
	{
		Select("gameBGM", 0);
		// Starting from page 2 leaves Stage with no section, and the music stays muted because
		// gameBGM is 0.
		Play("click Selectionstage RightButton", "click Selectionstage startButton", "wait 1.8");
		Assert.True(Get<AudioSource>("Main Camera").mute);
		Assert.False(Shown("Selectionstage"));
		Assert.Equal(1, Variables._gamestart);
		Assert.Empty(GameObject.Find("Stage").transform.Cast<Transform>());
	}

	[Fact]
	public void JumpsFromTheGroundOnlyAndSpringsLaunchHigher()
	{
		StartRun();
		int jumps = Variables.totaljump;
		// Landing starts the particle effect and the move trigger.
		Play("hit Ground");
		Assert.True(Get<ParticleSystem>("particle").isPlaying);
		Assert.Equal("move", Trigger("pink(Clone)"));
		// A jump sets the vertical velocity to 7, fires jump_b on both the character and the
		// board, and adds one to jumpcnt and to the totaljump static.
		Play("key Space", "wait 0.05");
		Assert.Equal(7f, Player.GetComponent<Rigidbody2D>().velocity.y);
		Assert.Equal("jump_b", Trigger("pink(Clone)"));
		Assert.Equal("jump_b", Trigger("pinkboard(Clone)"));
		Assert.Equal(1, GM.INSTENS().jumpcnt);
		Assert.Equal(jumps + 1, Variables.totaljump);
		// Pressing while still airborne does not jump again.
		Play("press JumpButton", "wait 0.05");
		Assert.Equal(1, GM.INSTENS().jumpcnt);
		// Releasing and landing again do not jump by themselves.
		Play("release JumpButton", "leave Ground", "hit Ground", "wait 0.05");
		Assert.Equal(1, GM.INSTENS().jumpcnt);
		Play("press JumpButton", "wait 0.05");
		Assert.Equal(2, GM.INSTENS().jumpcnt);
		Assert.Equal(1.7f, Get<Animator>("pink(Clone)").speed);
		// Only a new press after landing jumps: jumpcnt reaches 2, and the animator speed is
		// checked at 1.7. A spring then sets the vertical velocity to 10.
		Play("hit Spring");
		Assert.Equal(10f, Player.GetComponent<Rigidbody2D>().velocity.y);
		Assert.Equal("forjump_b", Trigger("pink(Clone)"));
		Assert.Equal("jumping", Trigger("Spring"));
		// The player is set to fall first, so the Bounce entry is made on the way down and sets
		// the velocity back to 7.
		Player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
		Play("enter Bounce");
		Assert.Equal(7f, Player.GetComponent<Rigidbody2D>().velocity.y);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheSecondHitEndsTheRunWithTheResults()
	{
		StartRun("normalButton", "vibset", 1);
		// norestartcnt 1 is what the results show as games played.
		Variables.norestartcnt = 1;
		// The first damage leaves one life: the life sprites are checked with heart2 showing the
		// 02 sprite and heart1 the 01 sprite.
		Play("hit Damage1");
		Assert.Equal(1, GM.INSTENS().Life);
		Assert.Equal("fs_play_chance_02_v01", Get<UISprite>("heart2").spriteName);
		Assert.Equal("fs_play_chance_01_v01", Get<UISprite>("heart1").spriteName);
		// The second damage ends the run: music muted, speed 0, die trigger, particles stopped,
		// one vibration because vibset is 1, and a vertical velocity of -3.5.
		Play("hit Damage2");
		Assert.True(GM.INSTENS().CheckDie);
		Assert.True(Get<AudioSource>("Gamesound").mute);
		Assert.Equal(0f, GM.INSTENS()._speed);
		Assert.Equal("die", Trigger("pink(Clone)"));
		Assert.False(Get<ParticleSystem>("particle").isPlaying);
		Assert.Equal("fs_play_chance_02_v01", Get<UISprite>("heart1").spriteName);
		Assert.Equal(1, Host.Vibrations);
		Assert.Equal(-3.5f, Player.GetComponent<Rigidbody2D>().velocity.y);
		// The result popup is created between 0.7 and 0.9 seconds after death, under PlayUI.
		Play("wait 0.7");
		Assert.False(Shown("Resultpopup"));
		Play("wait 0.2");
		Transform popup = Find("Resultpopup").transform;
		Assert.Same(GameObject.Find("PlayUI").transform, popup.parent);
		Assert.Equal("fs_result_normal-mode_v01", Get<UISprite>("modeSprite").spriteName);
		Assert.False(Shown("clearSprite"));
		float progress = Variables.nofruition;
		Assert.Equal(progress, Get<UISprite>("ProgressSprite").fillAmount);
		// On a first result, the fill, the "##.%" label and the saved value all equal this run's
		// progress.
		Assert.Equal(progress.ToString("##.%"), popup.FindChild("ProgressSprite").FindChild("Label").GetComponent<UILabel>().text);
		Assert.Equal(progress, PlayerPrefs.GetFloat("nofruition"));
		Assert.Equal(GM.INSTENS()._timeCnt.ToString("00.00"), Get<UILabel>("Playtime").text);
		Assert.Equal("0", Get<UILabel>("ComboLabel").text);
		Assert.Equal("0", Get<UILabel>("JumpCount").text);
		Assert.Equal("1", Get<UILabel>("GamesPlayed").text);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AWorseRunKeepsTheSavedBest()
	{
		StartRun("normalButton");
		// The saved 0.9 is higher than this run reaches, so it is kept after the death.
		PlayerPrefs.SetFloat("nofruition", 0.9f);
		Play("hit Damage1", "hit Damage2", "wait 1");
		Assert.Equal(0.9f, PlayerPrefs.GetFloat("nofruition"));
		Assert.Null(Find("Pausepopup"));
		// After death, neither the pause button nor an app suspend opens the pause popup or
		// changes the time scale.
		Play("click PauseButton pausepopup", "suspend");
		Assert.Null(Find("Pausepopup"));
		Assert.Equal(1f, Time.timeScale);
	}

	static void Fruit(string block, float hold = 0.1f)
	{
		// A fruit is taken by landing on the block, pressing jump, holding for the given seconds
		// and leaving. 0.1 seconds counts as timed, and 1.1 seconds does not.
		Play("hit " + block, "press JumpButton", "wait " + hold, "leave " + block, "release JumpButton");
	}

	[Fact]
	public void ThreeTimedFruitsInARowMakeACombo()
	{
		StartRun();
		int combos = Variables.totalcombo;
		// Damage first drops the life to 1, so the combo's reward can be seen restoring it to 2.
		Play("hit Damage1");
		Fruit("BlockA1");
		Assert.Equal("Success", Trigger("BlockA1"));
		Assert.True(Shown("Item1Sprite"));
		Assert.Equal("fs_play_combo_grape_v01", Get<UISprite>("Item1Sprite").spriteName);
		// A block marked Success is gone within 0.35 seconds.
		Play("wait 0.35");
		Assert.False(Shown("BlockA1"));
		Fruit("BlockA2");
		Assert.True(Shown("Item2Sprite"));
		Fruit("BlockA3");
		// Three A blocks complete a combo: the life and heart2 come back, combocnt and totalcombo
		// each gain one, and the fruit sprites are cleared.
		Assert.Equal(2, GM.INSTENS().Life);
		Assert.Equal("fs_play_chance_01_v01", Get<UISprite>("heart2").spriteName);
		Assert.Equal(combos + 1, Variables.totalcombo);
		Assert.Equal(1, GM.INSTENS().combocnt);
		Assert.False(Shown("Item1Sprite"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ALateLeaveOrAnotherFruitClearsTheCombo()
	{
		StartRun();
		Fruit("BlockA1");
		// A B fruit after an A fruit resets _combo to 0 and is not marked Success.
		Fruit("BlockB");
		Assert.Equal(0, Characterconflict.INSTENS()._combo);
		Assert.False(Shown("Item1Sprite"));
		Assert.NotEqual("Success", Trigger("BlockB"));
		// Holding for 1.1 seconds fails the fruit even as the first of a new sequence.
		Fruit("BlockC", 1.1f);
		Assert.NotEqual("Success", Trigger("BlockC"));
		Assert.False(Shown("Item1Sprite"));
		// After those failures, a B fruit on its own succeeds again.
		Fruit("BlockB");
		Assert.Equal("Success", Trigger("BlockB"));
	}

	[Fact]
	public void SectionsFollowEachOtherToTheDoor()
	{
		StartRun("hardButton");
		Transform stage = GameObject.Find("Stage").transform;
		// On hard, leaving check n adds section n + 1 under Stage, from 2 up to 6.
		for (int n = 1; n <= 5; n++)
		{
			Play("exit StageCheck_" + n);
			Assert.Same(stage, GameObject.Find("Hard_1Stage_" + (n + 1) + "(Clone)").transform.parent);
		}
		// 1.8 seconds after the sixth check a first section is shown again. By 2.1 seconds only
		// the sixth section is left under Stage.
		Play("exit StageCheck_6", "wait 1.8");
		Assert.True(Shown("Hard_1Stage_1(Clone)"));
		Play("wait 0.3");
		Assert.Equal(new[] { "Hard_1Stage_6(Clone)" }, stage.Cast<Transform>().Select(t => t.name));
		// The ending trigger stops the ground and background scrolling.
		Play("enter Endingssin");
		Assert.Equal(0f, GM.INSTENS()._speed);
		Assert.Equal(0f, GM.INSTENS()._bgspeed);
		float x = Player.position.x;
		Play("wait 1");
		// Once the scrolling stops, the player walks on by itself: 7 units in one second, compared
		// to whole units.
		Assert.Equal(7f, Player.position.x - x, 0);
		// Reaching the door stops the ground speed and shows a cleared result at full progress,
		// with a 100% label.
		Play("hit Door");
		Assert.Equal(0f, GM.INSTENS()._BGgraundspeed);
		Assert.True(Shown("clearSprite"));
		Assert.Equal(1f, Get<UISprite>("ProgressSprite").fillAmount);
		Assert.Equal("100%", Find("Resultpopup").transform.FindChild("ProgressSprite").FindChild("Label").GetComponent<UILabel>().text);
		Assert.False(GM.INSTENS()._end);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void DistanceShowsTheProgressWhereItIsSet()
	{
		StartRun("normalButton", "setdis", 1);
		UILabel label = Find("Distance").transform.FindChild("Label").GetComponent<UILabel>();
		// With setdis 1 the Distance label shows the normal progress in "#.%" format.
		Assert.Equal(Variables.nofruition.ToString("#.%"), label.text);
		PlayerPrefs.SetInt("setdis", 0);
		// Setting setdis to 0 hides the label within 0.1 seconds without any click.
		Play("wait 0.1");
		Assert.False(label.gameObject.activeSelf);
	}

	[Fact]
	public void StageSelectMusicFollowsTheMusicSwitch()
	{
		StartRun();
		AudioSource music = Get<AudioSource>("Gamesound");
		Assert.True(music.isPlaying);
		Assert.False(music.mute);
		// The pause popup's music switch also mutes the Gamesound source.
		Play("click PauseButton pausepopup", "click BgmSwitch offButton");
		Assert.True(music.mute);
	}

	[Fact]
	public void PauseFreezesTheRunAndItsSwitchesSave()
	{
		StartRun();
		Play("click PauseButton pausepopup");
		// Pausing sets the time scale to 0 and mutes the camera's music. With no time passing, the
		// ground stays put over half a second.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<AudioSource>("Main Camera").mute);
		Assert.Same(GameObject.Find("PlayUI").transform, Find("Pausepopup").transform.parent);
		float x = GameObject.Find("Ground").transform.localPosition.x;
		Play("wait 0.5");
		Assert.Equal(x, GameObject.Find("Ground").transform.localPosition.x);
		Play("click Pausepopup unpauseButton");
		Assert.False(Get<AudioSource>("Main Camera").mute);
		// Switching music on during the pause leaves the camera music unmuted. Switching it off
		// saves 0 and mutes it.
		Play("click PauseButton pausepopup", "click BgmSwitch onButton");
		Assert.False(Get<AudioSource>("Main Camera").mute);
		Play("click BgmSwitch offButton", "click SoundeffSwitch offButton", "click VibrationSwitch onButton", "click DistanceSwitch onButton");
		Assert.Equal(0, PlayerPrefs.GetInt("gameBGM"));
		Assert.True(Get<AudioSource>("Main Camera").mute);
		Assert.Equal("fs_pause_bgm_off_v01", Get<UISprite>("bgmSprite").spriteName);
		Assert.Equal(0, PlayerPrefs.GetInt("soundeff"));
		Assert.True(Get<AudioSource>("soundeff").mute);
		Assert.Equal(1, PlayerPrefs.GetInt("vibset"));
		Assert.Equal("fs_pause_vibration_on_v01", Get<UISprite>("vibrationSprite").spriteName);
		Assert.Equal(1, PlayerPrefs.GetInt("setdis"));
		Assert.Equal("fs_pause_distance-check_on_v01", Get<UISprite>("distanceSprite").spriteName);
		Play("click Pausepopup unpauseButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("Pausepopup"));
		// Unpausing restores the time scale but keeps the music muted because gameBGM is now 0.
		Assert.True(Get<AudioSource>("Main Camera").mute);
		// An app suspend during a run pauses it and opens the pause popup.
		Play("suspend");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("Pausepopup"));
		// Both confirmation dialogs close on noButton and leave the pause in place.
		Play("click Pausepopup gomainButton", "click mainSelection noButton");
		Assert.False(Shown("mainSelection"));
		Play("click Pausepopup backButton", "click Selection noButton");
		Assert.False(Shown("Selection"));
		// Confirming Selection restores the time scale and reloads the play level at its stage
		// select. Confirming mainSelection restores it and loads level 1.
		Play("click Pausepopup backButton", "click Selection yesButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Shown("Selectionstage"));
		Play("click PauseButton pausepopup", "click Pausepopup gomainButton", "click mainSelection yesButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RetryCountsTheAttemptAndStartsTheSameStageAtOnce()
	{
		StartRun("crazyButton", "retystartCr", 4, "selectchack", 1);
		// crrestartcnt is set to 1 so that the retry can be seen raising it to 2.
		Variables.crrestartcnt = 1;
		Play("hit Ground", "key Space", "hit Damage1", "hit Damage2", "wait 1", "click Resultpopup Restart");
		Assert.True(Shown("retry"));
		// Restart asks first, and noButton cancels it.
		Play("click retry noButton");
		Assert.False(Shown("retry"));
		int jumps = Variables.totaljump;
		// Confirming adds one to the saved crazy retries (4 to 5) and to crrestartcnt. It also
		// saves the totaljump static, including the Space jump made before.
		Play("click Resultpopup Restart", "click retry yesButton");
		Assert.Equal(5, PlayerPrefs.GetInt("retystartCr"));
		Assert.Equal(2, Variables.crrestartcnt);
		// The retry skips the stage select and places the first crazy section at once. The run
		// moves after the usual 1.8 seconds.
		Assert.Equal(jumps, PlayerPrefs.GetInt("totaljump"));
		Assert.False(Shown("Selectionstage"));
		Assert.True(Shown("Crazy_1Stage_1(Clone)"));
		Play("wait 1.8");
		Assert.Equal(5.2f, GM.INSTENS()._speed);
		Play("hit Damage1", "hit Damage2", "wait 1");
		Assert.Equal("fs_result_crazy-mode_v01", Get<UISprite>("modeSprite").spriteName);
		Play("click Resultpopup Restart", "click retry yesButton", "wait 1.8");
		Assert.Equal(6, PlayerPrefs.GetInt("retystartCr"));
		Play("hit Damage1", "hit Damage2", "wait 1", "click Resultpopup GomenuButton");
		Assert.True(Shown("Gomain"));
		Play("click Gomain yesButton");
		Assert.Equal(1, Application.loadedLevel);
		// Going to the main menu puts crrestartcnt back to 1 and clears Selectmenu, and the quest
		// popup still opens there.
		Assert.Equal(1, Variables.crrestartcnt);
		Assert.False(Variables.Selectmenu);
		Play("click QuestButton QuestButton");
		Assert.NotNull(Find("Quest"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ALaterVisitStartedWithoutChoosingRunsAndSavesAsNormal()
	{
		StartRun("crazyButton", "selectchack", 1);
		// After a crazy run and a return to the menu, the play level is entered again.
		Play("hit Damage1", "hit Damage2", "wait 1", "click Resultpopup GomenuButton", "click Gomain yesButton", "click StartButton GoCharacterselection");
		Play("click Selectionstage startButton", "wait 1.8");
		Assert.True(Shown("Normal_1Stage_1(Clone)"));
		Play("hit Damage1", "hit Damage2", "wait 1");
		// A start without a difficulty click runs a normal section, and its progress is saved as
		// time over 60 under the normal key.
		Assert.Equal(GM.INSTENS()._timeCnt / 60f, PlayerPrefs.GetFloat("nofruition"), 4);
	}

	[Fact]
	public void CameraFollowsThePlayerUpAndEasesBack()
	{
		StartRun();
		Transform camera = GameObject.Find("Main Camera").transform;
		// With the player at height 3, the camera rises to between 0.5 and 3 within 0.3 seconds.
		Player.localPosition = new Vector3(-2, 3, 0);
		Play("wait 0.3");
		float up = camera.position.y;
		Assert.InRange(up, 0.5f, 3f);
		// At height 1.1 the camera holds where it is.
		Player.localPosition = new Vector3(-2, 1.1f, 0);
		Play("wait 0.3");
		Assert.Equal(up, camera.position.y);
		// At height 0 the camera eases back to within 0.05 of 0 in two seconds.
		Player.localPosition = new Vector3(-2, 0, 0);
		Play("wait 2");
		Assert.InRange(camera.position.y, 0f, 0.05f);
	}

	[Fact]
	public void PlayButtonHidesItselfAndResumesAndEscapeQuitsWhileItIsShown()
	{
		Select();
		// The time scale is stopped by hand so that the play button's click can be seen restoring
		// it to 1.
		Time.timeScale = 0f;
		Play("click PlayButton playbutten");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("PlayButton"));
		Play("key Escape");
		Assert.False(Host.Quit);
		// Loading the play level again shows the play button once more, and Escape now quits. With
		// no prefs given, the values saved so far stay.
		Begin("play");
		Play("key Escape");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void FrameRateIsHeldAtThirty()
	{
		Select();
		Play("wait 2");
		Assert.Equal(30, Application.targetFrameRate);
		// Holding 30 frames per second gives 1000 / 30 = 33.3 milliseconds per frame, and this is
		// the only GUI text recorded.
		Assert.Equal(new[] { "33.3 ms (30 fps)" }, Host.Gui);
	}
}

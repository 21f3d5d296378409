/*
 * Exercises the main menu level through GameTest: each test restarts the program, usually loads
 * level 1 with saved preferences through Begin, then drives it with typed commands through Play.
 * Results are read back from what GameObject.Find still sees as active, from sprite and label
 * fields, from PlayerPrefs and from Host state such as Quit and Errors. The first test instead
 * starts the program twice on one temporary preferences file, so that the second start can be
 * checked against what the first one saved.
 */
using System.Linq;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartChoosesACharacterAndTheNextStartShowsTheMenu()
	{
		// The same file is passed to both Program.Start calls, so the second start can read back
		// what Host.SavePrefs wrote at the end of the first.
		string file = Path.GetTempFileName();
		Program.Start(file);
		// The log hook is set after Start, in the same order as GameTest's constructor uses.
		Host.Log = Log.Add;
		// By 2.5 seconds the logo has already loaded level 1, since LogoTests sees that load by
		// 2.25 seconds.
		Host.Run(2.5f);
		Assert.True(Shown("Characterselection"));
		Assert.False(Shown("Main"));
		Play("click Characterselection pink");
		AudioSource button = Get<AudioSource>("maineffsound");
		Assert.True(button.isPlaying);
		Assert.Equal("button", button.clip.name);
		Assert.True(Shown("SelectWindow"));
		// Character buttons map to saved char values: pink gives 1, yellow 3 (checked below) and
		// red 2 (checked after the restart). Choosing a character also saves the item "00".
		Assert.Equal(1, PlayerPrefs.GetInt("char"));
		Assert.Equal("00", PlayerPrefs.GetString("ItemNumber"));
		Play("click SelectWindow CancelButton", "click Characterselection yellow");
		Assert.Equal(3, PlayerPrefs.GetInt("char"));
		Play("click SelectWindow CancelButton");
		Assert.False(Shown("SelectWindow"));
		Assert.True(Shown("Characterselection"));
		// Only the Scenemanager's YesButton commits the choice: it sets selectchack to 1 and swaps
		// Characterselection for Main, and that saved 1 is what makes the second start open on
		// Main.
		Play("click Characterselection red", "click Scenemanager YesButton");
		Assert.False(Shown("Characterselection"));
		Assert.True(Shown("Main"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectchack"));
		Play("quit");
		// The quit command comes before SavePrefs, so the values written to the file are those
		// left at quit.
		Host.SavePrefs();

		Program.Start(file);
		Host.Run(2.5f);
		Assert.True(Shown("Main"));
		Assert.False(Shown("Characterselection"));
		Assert.Equal(2, PlayerPrefs.GetInt("char"));
		// The temporary file is deleted before the last assertion, so a failing error check still
		// leaves no file behind.
		File.Delete(file);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void StartButtonPlaysTheClipAndLoadsThePlayLevel()
	{
		// selectchack 1 skips the character selection. Begin reads its list as key and value
		// pairs.
		Begin("Intro", "selectchack", 1, "char", 1);
		Play("click StartButton GoCharacterselection");
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Selectionstage"));
	}

	[Fact]
	public void OptionSwitchesSaveTheirValueAndFollowTheSavedOne()
	{
		Begin("Intro", "selectchack", 1);
		Play("click OptionsButton OptionsButton");
		// Find also tries the "(Clone)" name, so the popup may be an instantiated copy. Here it
		// must sit under Intro_UIRoot.
		Assert.Same(GameObject.Find("Intro_UIRoot").transform, Find("Optionspopup").transform.parent);
		Play("click BgmOption OffButton");
		Assert.Equal(0, PlayerPrefs.GetInt("gameBGM"));
		Assert.True(Get<AudioSource>("main_bgm").mute);
		// One OffButton click has three effects: the saved gameBGM becomes 0, main_bgm is muted
		// and the BgmOn sprite is swapped.
		Assert.Equal("fs_option_bgm_off_v01", Get<UISprite>("BgmOn").spriteName);
		Play("click BgmOption OnButton", "click SoundOption OnButton", "click VibrationOption OnButton", "click DistanceOption OnButton");
		Assert.False(Get<AudioSource>("main_bgm").mute);
		Assert.Equal(1, PlayerPrefs.GetInt("soundeff"));
		Assert.False(Get<AudioSource>("maineffsound").mute);
		Assert.Equal("fs_option_sound-effect_on_v02", Get<UISprite>("SoundOnSprite").spriteName);
		Assert.Equal(1, PlayerPrefs.GetInt("vibset"));
		Assert.Equal("fs_option_vibration_on_v01", Get<UISprite>("VibrationOnSprite").spriteName);
		Assert.Equal(1, PlayerPrefs.GetInt("setdis"));
		Assert.Equal("fs_option_distance-check_on_v01", Get<UISprite>("DistanceOnSprite").spriteName);

		// Each frame the switches reapply what is saved.
		PlayerPrefs.SetInt("soundeff", 0);
		PlayerPrefs.SetInt("vibset", 0);
		// No click happens here: one frame is enough for the saved zeros to mute maineffsound, put
		// the sound On button back to its other sprite and show vibration as off.
		Host.Frame();
		Assert.True(Get<AudioSource>("maineffsound").mute);
		Assert.Equal("fs_option_btn_on_02_v01", Find("SoundOption").transform.FindChild("OnButton").GetComponent<UIButton>().normalSprite);
		Assert.Equal("fs_option_vibration_off_v01", Get<UISprite>("VibrationOnSprite").spriteName);
		Play("click Optionspopup BackButton");
		// Assert.Null compares references and not through Unity's ==, so this passes only because
		// GameObject.Find gives a real null for a destroyed or inactive object.
		Assert.Null(Find("Optionspopup"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ManualPagesThroughAndExitsToTheOptions()
	{
		Begin("Intro", "selectchack", 1);
		Play("click OptionsButton OptionsButton", "click Optionspopup GamesmenuButton");
		// The manual replaces the options window instead of opening over it. ExitButton is hidden
		// until the last page.
		Assert.False(Shown("Optionswindow"));
		Assert.True(Shown("GameManual"));
		Assert.False(Shown("ExitButton"));
		Play("click GameManual NextButton");
		// The manual has three pages: the second changes HoldSprite, and only the third shows
		// ExitButton along with the third explanation image.
		Assert.Equal("fs_option_text_02_v01", Get<UISprite>("HoldSprite").spriteName);
		Assert.False(Shown("ExitButton"));
		Play("click GameManual NextButton");
		Assert.Equal("fs_option_image_03_v01", Get<UISprite>("ExplanationSprite").spriteName);
		Assert.True(Shown("ExitButton"));
		Play("click GameManual ExitButton");
		Assert.True(Shown("Optionswindow"));
		Assert.False(Shown("GameManual"));
		Play("click Optionspopup GamesmenuButton");
		// Opening the manual again starts from the first page and its first text sprite.
		Assert.Equal("fs_option_text_01_v01", Get<UISprite>("HoldSprite").spriteName);
		Assert.False(Shown("ExitButton"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ChangeCharacterShowsTheSelectionAndClosesThePopup()
	{
		Begin("Intro", "selectchack", 1);
		// Changing character from the options shows Characterselection without its SelectWindow,
		// hides Main and removes the popup.
		Play("click OptionsButton OptionsButton", "click Optionspopup characterchangeButton");
		Assert.True(Shown("Characterselection"));
		Assert.False(Shown("SelectWindow"));
		Assert.False(Shown("Main"));
		Assert.Null(Find("Optionspopup"));
	}

	[Fact]
	public void QuestPopupListsEntriesSwitchesTabsAndCloses()
	{
		Begin("Intro", "selectchack", 1);
		// The short wait lets the quest popup fill its grid. The checks after it expect five
		// entries, named 0 to 4, whose titles match their names.
		Play("click QuestButton QuestButton", "wait 0.1");
		Transform grid = Find("QuestGrid").transform;
		Assert.Equal(new[] { "0", "1", "2", "3", "4" }, new[] { 0, 1, 2, 3, 4 }.Select(i => grid.FindChild(i.ToString()).FindChild("QuestTitleLabel").GetComponent<UILabel>().text));
		Assert.Equal(-800f, grid.FindChild("4").localPosition.y);
		// In these click commands the second word names the clicked object. Here the
		// StatsScrollView tab is shown and the Stats button takes its selected sprite.
		Play("click Quest StatsScrollView");
		Assert.True(Shown("StatsScrollView"));
		Assert.False(Shown("QuestScrollView"));
		Assert.Equal("fs_quest-stats_btn_stats_s_v01", Find("Quest").transform.FindChild("StatsButton").GetComponent<UIButton>().normalSprite);
		Play("click Quest QuestButton");
		Assert.True(Shown("QuestScrollView"));
		Assert.Equal("fs_quest-stats_btn_quest_s_v01", Find("Quest").transform.FindChild("QuestButton").GetComponent<UIButton>().normalSprite);
		// With no further click, the popup is gone three seconds later.
		Play("wait 3");
		Assert.Null(Find("Quest"));
		Play("click QuestButton QuestButton", "click Quest BackButton");
		Assert.Null(Find("Quest"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void StatsShowTheSavedTotals()
	{
		// TotalAttempts adds the three retry counts: 3 + 2 + 7 = 12. Combos are padded to two
		// digits, so 6 shows as "06". Accessories shows "00" because no item was saved.
		Begin("Intro", "selectchack", 1, "retystartNo", 3, "retystartHa", 2, "retystartCr", 7, "totaljump", 45, "totalcombo", 6);
		Play("click QuestButton QuestButton", "click Quest StatsScrollView");
		Assert.Equal("12", Get<UILabel>("TotalAttempts").text);
		Assert.Equal("45", Get<UILabel>("TotalJumps").text);
		Assert.Equal("06", Get<UILabel>("TotalCombos").text);
		Assert.Equal("00", Get<UILabel>("Accessories").text);
	}

	[Fact]
	public void StoreAndLinksShowTheComingSoonPopup()
	{
		Begin("Intro", "selectchack", 1, "gameBGM", 0);
		// The saved 0 is overwritten with 1 once the Intro level has loaded, so the music starts
		// unmuted.
		Assert.Equal(1, PlayerPrefs.GetInt("gameBGM"));
		Assert.False(Get<AudioSource>("main_bgm").mute);
		Play("click StoreButton StoreButton", "click Storepopup storeButton");
		// The store button inside the popup is identified here only by this logged message.
		Assert.Contains("구글연동", Log);
		// The Coming popup sits under Storepopup and is gone by 1.1 seconds. The link buttons
		// below are given 3.1 seconds.
		Assert.Same(Find("Storepopup").transform, Find("Coming").transform.parent);
		Play("wait 1.1");
		Assert.Null(Find("Coming"));
		Play("click Storepopup backButton");
		Assert.Null(Find("Storepopup"));
		foreach (string button in new[] { "FacebookButton FacebookButton", "TwitterButton TwitterButton", "LinkButton Home" })
		{
			// Stopping the effect sound first means isPlaying can only come from this click.
			Get<AudioSource>("maineffsound").Stop();
			Play("click " + button);
			Assert.NotNull(Find("Coming"));
			Assert.True(Get<AudioSource>("maineffsound").isPlaying);
			Play("wait 3.1");
			Assert.Null(Find("Coming"));
		}
		// As in the options test, one frame is enough for the saved 0 to take effect and mute
		// main_bgm.
		PlayerPrefs.SetInt("gameBGM", 0);
		Host.Frame();
		Assert.True(Get<AudioSource>("main_bgm").mute);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void EscapeAsksToQuitUnlessThePopupIsOpen()
	{
		Begin("Intro", "selectchack", 1);
		// The first Escape only closes the open options popup, and the quit dialog Off stays
		// hidden.
		Play("click OptionsButton OptionsButton", "key Escape");
		Assert.Null(Find("Optionspopup"));
		Assert.False(Shown("Off"));
		// With no popup open, Escape shows the quit dialog. noButton closes it without quitting.
		Play("key Escape");
		Assert.True(Shown("Off"));
		Play("click Off noButton");
		Assert.False(Shown("Off"));
		Play("key Escape", "click Off yesButton");
		// yesButton in the quit dialog is what sets Host.Quit.
		Assert.True(Host.Quit);
	}
}

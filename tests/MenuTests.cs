/*
 * Drives the menu-side scripts with frames, clicks and touches, then checks what they display,
 * what they save to PlayerPrefs, what they leave in static fields and which levels they ask for.
 * Each test builds bare objects with Add and advances time with Engine.Frame or Engine.Frames. It
 * reads Engine.levels as the list of level loads in the order they were asked for. Values planted
 * here, such as score.Score or the death flags, do not leak into other tests, because every test
 * starts from the scripts' starting statics.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The screens around a run: loading, menus, coins, choosing a shark and a level, pause, dialog.</summary>
public class MenuTests : SceneTest
{
	[Fact]
	public void Loading_counts_down_one_step_per_40_frames_and_then_loads_the_menu()
	{
		GameObject loader = Add("loader", typeof(loading), typeof(GUIText));
		// 41 frames are past the first 40-frame step, so the text already reads 4. 41 + 158 = 199
		// frames still load nothing, and the 200th frame loads menu1, which is five steps of 40.
		Engine.Frames(41);
		Assert.Equal("4", loader.guiText.text);
		Engine.Frames(158);
		Assert.Empty(Engine.levels);
		Engine.Frame();
		Assert.Equal(new[] { "menu1" }, Engine.levels);
	}

	[Fact]
	public void Main_menu_pans_swims_shows_the_high_score_and_its_buttons_answer()
	{
		// Set before any frame runs, so the high-score text can read 42.
		PlayerPrefs.SetInt("highscore", 42);
		GameObject camera = Add("camera", typeof(mainmenucamra));
		GameObject shark = Add("shark", typeof(menushark));
		// A downward gravity makes the menu shark's fall show up as a negative y after ten frames,
		// while its x grows.
		shark.GetComponent<menushark>().gravity = new Vector3(0, -1, 0);
		GameObject high = Add("high", typeof(menugrighscore), typeof(GUIText));
		GameObject signin = Add("signin", typeof(signinbutton)), google = Add("google", typeof(googlesignin));
		GameObject quit = Add("quit", typeof(exit)), play = Add("play", typeof(menuplay));
		Engine.Frames(10);
		// After ten frames the panning camera has reached x 1, checked to three decimals.
		Assert.Equal(1f, camera.transform.position.x, 3);
		Assert.True(shark.transform.position.x > 0 && shark.transform.position.y < 0);
		Assert.Equal("High Score:42", high.guiText.text);
		Engine.Click(signin);
		Engine.Click(google);
		// The sign-in and Google clicks together leave exactly one logged line, "User has " with
		// nothing after it.
		Assert.Equal("User has " + Environment.NewLine, Log);
		Engine.Click(quit);
		Assert.True(Engine.quit);
		// Leftover run state is planted so the play click can be shown to clear it: the score goes
		// back to 0 and all five death flags go back to false.
		score.Score = 7;
		sharkblue.death = sharkdanger.death = bullshark.death = mixedshark.death = silvershark.death = true;
		Engine.Click(play);
		Assert.Equal(new[] { "sharkrun1" }, Engine.levels);
		Assert.Equal(0, score.Score);
		Assert.False(sharkblue.death || sharkdanger.death || bullshark.death || mixedshark.death || silvershark.death);
		// The swim loader is a second way into the same run, so its load is appended at index 1,
		// after the play button's.
		Engine.Click(Add("swim", typeof(swimmingloder)));
		Assert.Equal("sharkrun1", Engine.levels[1]);
	}

	[Fact]
	public void Coins_are_read_added_and_saved_and_the_viewer_shows_the_same_total_on_every_load()
	{
		// The saved total starts at 30. It is checked again only after a level load and a frame,
		// when 30 + 5 = 35 must have been written back.
		PlayerPrefs.SetInt("Coinstotal", 30);
		GameObject adder = Add("adder", typeof(coinadditor), typeof(GUIText));
		Engine.Frame();
		Assert.Equal("Coin:30", adder.guiText.text);
		coinadditor.addPoints(5);
		Application.LoadLevel("shop");
		Engine.Frame();
		Assert.Equal(35, PlayerPrefs.GetInt("Coinstotal"));
		// Two loads in a row check that the viewer shows 35 each time and never adds the total
		// again on a load.
		for (int load = 0; load < 2; load++)
		{
			GameObject viewer = Add("viewer", typeof(coinviewer), typeof(GUIText));
			Engine.Frame();
			Assert.Equal("Coin:35", viewer.guiText.text);
			Application.LoadLevel("shop");
			Engine.Frame();
		}
	}

	[Theory]
	[InlineData(typeof(blueplaybutton), 1)]
	[InlineData(typeof(dangerbutton), 2)]
	[InlineData(typeof(whitebutton), 4)]
	[InlineData(typeof(button), 5)]
	public void A_shark_button_selects_saves_and_loads_level_selection(Type type, int number)
	{
		unlockdanger.unloker = 1;
		GameObject choice = Add("choice", type);
		Engine.Frame();
		// The danger and white buttons hide themselves on their first frame, as the next test
		// shows, so the button is switched back on before it is clicked.
		choice.SetActive(true);
		Engine.Click(choice);
		// The mapping is blue 1, danger 2, white 4 and the plain button 5. The bull's 3 is tested
		// apart because the bull button saves nothing.
		Assert.Equal(number, fishcontroler.isselected);
		Assert.Equal(number, PlayerPrefs.GetInt("playerselection"));
		Assert.Equal(new[] { "LevelSelection1" }, Engine.levels);
	}

	[Fact]
	public void The_danger_and_white_buttons_start_hidden_and_the_bull_button_loads_its_run_unsaved()
	{
		GameObject danger = Add("danger", typeof(dangerbutton));
		GameObject white = Add("white", typeof(whitebutton));
		GameObject bull = Add("bull", typeof(bullbutoon));
		Engine.Frame();
		Assert.False(danger.activeSelf);
		Assert.False(white.activeSelf);
		Engine.Click(bull);
		Assert.Equal(3, fishcontroler.isselected);
		// The bull choice lives only in the static: playerselection stays 0, and the level loaded
		// is sharkrun, not the level selection.
		Assert.Equal(0, PlayerPrefs.GetInt("playerselection"));
		Assert.Equal(new[] { "sharkrun" }, Engine.levels);
	}

	[Fact]
	public void The_saved_choice_is_restored_and_only_that_shark_stays_in_the_level()
	{
		// 3 is the bull's number, so after one frame only the bull object should stay active.
		PlayerPrefs.SetInt("playerselection", 3);
		Add("controller", typeof(fishcontroler));
		GameObject blue = Shark(typeof(sharkblue), "blue"), bull = Shark(typeof(bullshark), "bull");
		// The bull starts untagged, to show that the chosen shark gets tagged Player again.
		bull.tag = "Untagged";
		GameObject danger = Shark(typeof(sharkdanger), "danger"), mixed = Shark(typeof(mixedshark), "mixed");
		GameObject silver = Shark(typeof(silvershark), "silver");
		Engine.Frame();
		Assert.Equal(3, fishcontroler.isselected);
		Assert.Equal(new[] { false, true, false, false, false }, new[] { blue.activeSelf, bull.activeSelf, danger.activeSelf, mixed.activeSelf, silver.activeSelf });
		Assert.Equal("Player", bull.tag);
		// Changing the static and then loading menu1 checks that the controller writes isselected
		// back to playerselection when a level loads.
		fishcontroler.isselected = 5;
		Application.LoadLevel("menu1");
		Engine.Frame();
		Assert.Equal(5, PlayerPrefs.GetInt("playerselection"));
	}

	[Fact]
	public void Left_button_scrolls_the_camera_15_a_click_and_hides_at_zero()
	{
		GameObject camera = Add("Main Camera");
		// The camera starts at x 15, so one click that scrolls it by 15 lands it on 0.
		camera.transform.position = new Vector3(15, 0, -10);
		GameObject left = Add("left", typeof(leftbutton), typeof(GUITexture));
		Engine.Frame();
		Assert.True(left.guiTexture.enabled);
		Engine.Click(left);
		Assert.Equal(0, camera.transform.position.x);
		// The button hides only on the frame after the click, once it sees the camera at 0.
		Engine.Frame();
		Assert.False(left.guiTexture.enabled);
	}

	[Fact]
	public void Player_selection_logs_a_ray_hit_on_the_play_button_only()
	{
		// The camera is tagged MainCamera and carries a Camera so the selection can cast its ray
		// from it. A click on a collider with any other name than Playbutton logs nothing.
		Add("Main Camera", typeof(Camera)).tag = "MainCamera";
		Add("selection", typeof(playerselection));
		Engine.Click(Add("other", typeof(Collider)));
		Assert.Equal("", Log);
		Engine.Click(Add("Playbutton", typeof(Collider)));
		Assert.Contains("hit wit button", Log);
	}

	[Theory]
	[InlineData(typeof(playermenu), "PlayerSelection1")]
	[InlineData(typeof(levelmenu), "LevelSelection1")]
	public void A_touch_menu_swaps_its_texture_on_touch_and_loads_on_release(Type type, string level)
	{
		GameObject menu = Add("menu", type, typeof(GUITexture));
		// Two distinct texture instances are used so Assert.Same can tell which one the touch left
		// on the GUITexture. They are written through reflection on the public fields.
		Texture2D orignal = new Texture2D { name = "up" }, ended = new Texture2D { name = "down" };
		type.GetField("orignalTexture").SetValue(menu.GetComponent<TouchLogic>(), orignal);
		type.GetField("endedTexture").SetValue(menu.GetComponent<TouchLogic>(), ended);
		// The began phase only shows the pressed texture and loads nothing. The ended phase
		// restores the first texture and then loads the level.
		Engine.Touch(menu, TouchPhase.Began);
		Assert.Same(ended, menu.guiTexture.texture);
		Assert.Empty(Engine.levels);
		Engine.Touch(menu, TouchPhase.Ended);
		Assert.Same(orignal, menu.guiTexture.texture);
		Assert.Equal(new[] { level }, Engine.levels);
	}

	[Theory]
	[InlineData(typeof(unlockgold), "goldbutton", typeof(goldloader), "Goldmine1")]
	[InlineData(typeof(unlockhunt), "huntbutton", typeof(huntlevel), "huntlevel1")]
	[InlineData(typeof(unlockice), "ice", typeof(iceloader), "icelevel1")]
	public void A_level_button_is_hidden_until_its_lock_shows_it_and_loads_its_level(Type lockType, string name, Type loader, string level)
	{
		// 20001 coins is above each price these three locks ask, at most 20000 for hunt, so
		// clicking the lock buys it and reveals the button.
		coinadditor.coins = 20001;
		GameObject locked = Add("lock", lockType);
		GameObject button = Add(name, loader);
		Engine.Frame();
		Assert.False(button.activeSelf);
		Engine.Click(locked);
		Assert.True(button.activeSelf);
		Engine.Click(button);
		Assert.Equal(new[] { level }, Engine.levels);
	}

	[Theory]
	[InlineData(typeof(levelback), "menu1")]
	[InlineData(typeof(menubutton), "mainmenu1")]
	public void Back_buttons_hide_the_ad_and_load_their_menu(Type type, string level)
	{
		// Both back buttons set adds.hidden before they load their menu.
		Engine.Click(Add("back", type));
		Assert.True(adds.hidden);
		Assert.Equal(new[] { level }, Engine.levels);
	}

	[Fact]
	public void Pause_stops_time_and_scoring_and_shows_its_overlays()
	{
		PlayerPrefs.SetInt("playerselection", 1);
		// The blue shark is chosen and present, so it scores while time runs; that makes a frozen
		// score meaningful.
		Shark(typeof(sharkblue));
		GameObject back = Add("back", typeof(pauseback), typeof(GUITexture));
		GameObject play = Add("play", typeof(pauseplay), typeof(GUITexture));
		GameObject resume = Add("resume", typeof(ResumeButton), typeof(GUITexture));
		GameObject menu = Add("menu", typeof(BackToMenu), typeof(GUITexture));
		GameObject button = Add("pause", typeof(pause));
		Engine.Frame();
		// All four overlays start hidden. After the pause click, only back and play are checked as
		// shown.
		Assert.False(back.guiTexture.enabled || play.guiTexture.enabled || resume.guiTexture.enabled || menu.guiTexture.enabled);
		Engine.Click(button);
		// The score is read after the click and must not move over ten frames, with Time.timeScale
		// held at 0.
		int scored = score.Score;
		Engine.Frames(10);
		Assert.True(pause.ispaused);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(scored, score.Score);
		Assert.True(back.guiTexture.enabled && play.guiTexture.enabled);
	}

	[Fact]
	public void Dialog_shows_while_visible_and_ok_hides_itself_and_the_dialog()
	{
		GameObject dialog = Add("dialog", typeof(dialogbox), typeof(GUITexture));
		GameObject okay = Add("ok", typeof(ok), typeof(GUITexture));
		Engine.Frame();
		Assert.False(dialog.guiTexture.enabled || okay.guiTexture.enabled);
		dialogbox.visible = true;
		Engine.Frame();
		Assert.True(dialog.guiTexture.enabled);
		// A click at screen point (1, 1) closes the visible dialog and clears its static flag.
		Engine.ClickAt(1, 1);
		Assert.False(dialog.guiTexture.enabled || dialogbox.visible);
		// With ok.visible also set, the ok button shows. Clicking it clears its own flag and the
		// dialog's together.
		dialogbox.visible = ok.visible = true;
		Engine.Frame();
		Assert.True(okay.guiTexture.enabled);
		Engine.Click(okay);
		Assert.False(okay.guiTexture.enabled || ok.visible || dialogbox.visible);
	}
}

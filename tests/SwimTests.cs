/*
 * Runs each of the five playable sharks through a level and checks motion, scoring, deaths,
 * boosts, shields, pickups, scenery, cameras and the score boards. Chosen makes a shark the
 * selected one, so its own setup keeps it active. Hazards are bare colliders whose object names
 * decide the outcome, and Engine.Contact pairs two objects. The last argument of Engine.Contact is
 * true for pickups and scenery and false for hazards. Time is counted in frames, so the timers are
 * checked at exact frame totals.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>A run: swimming, dying, boost, shield, pickups and scenery, cameras and score boards.</summary>
public class SwimTests : SceneTest
{
	/// <summary>
	/// Each playable shark type paired with the selection number it answers to, 1 to 5. The
	/// per-shark theories share this data.
	/// </summary>
	public static readonly TheoryData<Type, int> Sharks = new TheoryData<Type, int>
	{
		{ typeof(sharkblue), 1 }, { typeof(sharkdanger), 2 }, { typeof(bullshark), 3 }, { typeof(mixedshark), 4 }, { typeof(silvershark), 5 },
	};

	/// <summary>
	/// Both the saved choice and the static are set, because a shark's Start keeps it only if it is
	/// the chosen one. Gravity of -1 in y and a flap velocity of 1000 are written through
	/// reflection, so a fall and a flap are easy to tell apart.
	/// </summary>
	static GameObject Chosen(Type type, int number)
	{
		PlayerPrefs.SetInt("playerselection", number);
		fishcontroler.isselected = number;
		GameObject shark = Shark(type);
		type.GetField("gravity").SetValue(shark.GetComponent<MonoBehaviour>(), new Vector3(0, -1, 0));
		type.GetField("flapvilocity").SetValue(shark.GetComponent<MonoBehaviour>(), 1000f);
		return shark;
	}

	/// <summary>
	/// The sharks react to a hazard by its object name, so the hazard is just a named collider with
	/// no script.
	/// </summary>
	static GameObject Hazard(string name)
	{
		return Add(name, typeof(BoxCollider2D));
	}

	[Theory]
	[MemberData(nameof(Sharks))]
	public void A_shark_swims_right_falls_flaps_scores_and_stops_once_dead(Type type, int number)
	{
		GameObject shark = Chosen(type, number);
		// Ten frames give a score of 10, one point a frame, with the shark moved right and fallen
		// below 0.
		Engine.Frames(10);
		Vector3 at = shark.transform.position;
		Assert.True(at.x > 0 && at.y < 0);
		Assert.Equal(10, score.Score);
		// A click must give an upward velocity, and the space key must lift it above 20 in y.
		Engine.Click(shark);
		Engine.Frame();
		Assert.True(shark.rigidbody2D.velocity.y > 0);
		Engine.Key("space");
		Engine.Frame();
		Assert.True(shark.rigidbody2D.velocity.y > 20);
		// Death is a static flag on each shark type. Once it is set, neither the score nor the x
		// position moves for five frames.
		type.GetField("death").SetValue(null, true);
		int scored = score.Score;
		at = shark.transform.position;
		Engine.Frames(5);
		Assert.Equal(scored, score.Score);
		Assert.Equal(at.x, shark.transform.position.x);
		// Every shark but the bull hides the ad on death, so adds.hidden is expected false only
		// for the bull.
		Assert.Equal(type != typeof(bullshark), adds.hidden);
	}

	[Fact]
	public void The_blue_shark_also_gains_a_tenth_of_a_level_a_step()
	{
		Chosen(typeof(sharkblue), 1);
		Engine.Frames(10);
		// Ten frames at a tenth each add up to 1 on levelup.Score, checked to three decimals.
		Assert.Equal(1f, levelup.Score, 3);
	}

	[Theory]
	[InlineData(typeof(sharkblue), 1, "seabomb", "enemyshark")]
	[InlineData(typeof(sharkdanger), 2, "enemymegladon", "enymysharkdanger")]
	[InlineData(typeof(bullshark), 3, "mini", "enemybullshark")]
	[InlineData(typeof(mixedshark), 4, "enemybullshark", "icerocksbig")]
	[InlineData(typeof(silvershark), 5, "icerocksbig", "enemymegladon")]
	public void Only_the_hazards_that_a_shark_names_kill_it(Type type, int number, string killer, string harmless)
	{
		GameObject shark = Chosen(type, number);
		GameObject share = Add("share", typeof(share), typeof(GUITexture));
		// The harmless contact comes first, so a death caused by it fails before the killing
		// hazard is tried. Only the seabomb row expects the bombdeath trigger; every other kill
		// expects death.
		Engine.Contact(shark, Hazard(harmless), false);
		Assert.False((bool)Static(type, "death"));
		Assert.False(share.guiTexture.enabled);
		Engine.Contact(shark, Hazard(killer), false);
		Assert.True((bool)Static(type, "death"));
		Assert.Contains(killer == "seabomb" ? "bombdeath" : "death", shark.GetComponent<Animator>().triggers);
		Engine.Frame();
		// The share button shows only on the frame after the death.
		Assert.True(share.guiTexture.enabled);
	}

	[Fact]
	public void The_upper_border_lifts_the_blue_shark_5_without_killing_it()
	{
		GameObject shark = Chosen(typeof(sharkblue), 1);
		Engine.Frame();
		float y = shark.transform.position.y;
		Engine.Contact(shark, Hazard("topborder1"), false);
		Assert.False(sharkblue.death);
		// Touching topborder1 raises the blue shark by 5 instead of killing it. Testing against
		// 4.9 leaves room for float error.
		Assert.True(shark.transform.position.y > y + 4.9f);
	}

	[Theory]
	[InlineData(typeof(sharkblue), 1, 0f)]
	[InlineData(typeof(sharkdanger), 2, 2f)]
	[InlineData(typeof(bullshark), 3, -1.5f)]
	[InlineData(typeof(mixedshark), 4, 0f)]
	[InlineData(typeof(silvershark), 5, -2f)]
	public void A_boost_holds_the_shark_lets_hazards_pass_and_winds_down_at_5_and_ends_at_0(Type type, int number, float height)
	{
		GameObject shark = Chosen(type, number);
		type.GetField("boast").SetValue(null, true);
		Engine.Frame();
		// Each row's height is where that shark is held on the first boosted frame: 0, 2, -1.5, 0
		// or -2.
		Assert.Equal(height, shark.transform.position.y);
		// A mini hazard, which the end of this test shows kills every shark once the boost is
		// over, passes without a death while the boost runs.
		Engine.Contact(shark, Hazard("mini"), false);
		Assert.False((bool)Static(type, "death"));
		// After 1 + 207 = 208 frames gravity is still 0.005. Frame 209 finds timeorignal at 5 and
		// gravity back to 1, which is the wind-down point.
		Engine.Frames(207);
		Assert.Equal(0.005f, shark.rigidbody2D.gravityScale);
		Engine.Frame();
		Assert.Equal(5, Static(type, "timeorignal"));
		Assert.Equal(1f, shark.rigidbody2D.gravityScale);
		// 149 more frames, 358 in all, keep boast set. It clears on frame 359, leaving the
		// collider enabled and solid again, so a mini contact kills.
		Engine.Frames(149);
		Assert.True((bool)Static(type, "boast"));
		Engine.Frame();
		Assert.False((bool)Static(type, "boast"));
		Assert.False(shark.collider2D.isTrigger);
		Assert.True(shark.collider2D.enabled);
		Engine.Contact(shark, Hazard("mini"), false);
		Assert.True((bool)Static(type, "death"));
	}

	[Theory]
	[MemberData(nameof(Sharks))]
	public void The_shield_pickup_shields_every_shark_until_its_timer_runs_out(Type type, int number)
	{
		GameObject shark = Chosen(type, number);
		GameObject pickup = Add("shield", typeof(shield), typeof(BoxCollider2D));
		// One shield pickup sets shieldshark and a shieldtime of 15 on all five shark types, not
		// only the chosen one, and the score then reads 101.
		Engine.Contact(shark, pickup, true);
		foreach (Type each in new[] { typeof(sharkblue), typeof(sharkdanger), typeof(bullshark), typeof(mixedshark), typeof(silvershark) })
		{
			Assert.True((bool)Static(each, "shieldshark"));
			Assert.Equal(15, Static(each, "shieldtime"));
		}
		Assert.Equal(101, score.Score);
		// The pickup is moved far ahead, past x 1499, rather than removed.
		Assert.True(pickup.transform.position.x > 1499);
		// The first hazard only uses up the shield: there is no death, and shieldshark turns
		// false.
		Engine.Contact(shark, Hazard("mini"), false);
		Assert.False((bool)Static(type, "death"));
		Assert.False((bool)Static(type, "shieldshark"));
		// After 447 frames the next mini contact still does not kill, but the one after it does.
		// The final frame, after the death, must fire no shieldover trigger.
		Engine.Frames(447);
		Engine.Contact(shark, Hazard("mini"), false);
		Assert.False((bool)Static(type, "death"));
		Engine.Contact(shark, Hazard("mini"), false);
		Assert.True((bool)Static(type, "death"));
		shark.GetComponent<Animator>().triggers.Clear();
		Engine.Frame();
		Assert.DoesNotContain("shieldover", shark.GetComponent<Animator>().triggers);
	}

	[Fact]
	public void A_bomb_explodes_on_a_collision_and_ends_the_shields()
	{
		GameObject shark = Chosen(typeof(sharkblue), 1);
		GameObject bomb = Add("bomb", typeof(bomb), typeof(Animator), typeof(BoxCollider2D));
		Engine.Frame();
		sharkblue.shieldshark = sharkdanger.shieldshark = bullshark.shieldshark = true;
		// A collision with a plain rock leaves the shields set. Only the shark's collision sets
		// the bomb animator bool and clears shieldshark on blue, danger and bull.
		Engine.Contact(Hazard("rock"), bomb, false);
		Assert.True(sharkblue.shieldshark && sharkdanger.shieldshark && bullshark.shieldshark);
		Engine.Contact(shark, bomb, false);
		Assert.True(bomb.GetComponent<Animator>().bools["bomb"]);
		Assert.False(sharkblue.shieldshark || sharkdanger.shieldshark || bullshark.shieldshark);
	}

	[Fact]
	public void Pickups_add_points_and_coins_jump_ahead_and_drift_left()
	{
		GameObject shark = Chosen(typeof(sharkblue), 1);
		GameObject fish = Add("fish", typeof(bloonfish), typeof(BoxCollider2D));
		GameObject enemy = Add("enemy", typeof(enemyshark)), pickup = Add("shield", typeof(shield));
		Engine.Frames(10);
		// Every object starts at x 0, so ten frames give drifts of 0.05, 0.09 and 0.06 a frame for
		// the fish, the enemy and the shield.
		Assert.Equal(-0.5f, fish.transform.position.x, 3);
		Assert.Equal(-0.9f, enemy.transform.position.x, 3);
		Assert.Equal(-0.6f, pickup.transform.position.x, 3);
		// The fish raises the score from 10 to 31 and sets the coins to 1001. It also jumps from
		// -0.5 to 74.45, which is 74.95 ahead.
		Engine.Contact(shark, fish, true);
		Assert.Equal(31, score.Score);
		Assert.Equal(1001, coinadditor.coins);
		Assert.Equal(74.45f, fish.transform.position.x, 3);
	}

	[Fact]
	public void The_magnet_starts_the_coin_timer_and_coins_come_to_the_player_while_it_runs()
	{
		// A Player-tagged collider with no shark script is enough for the magnet and the coin to
		// find a player.
		GameObject player = Add("player", typeof(BoxCollider2D));
		player.tag = "Player";
		GameObject magnet = Add("magnet", typeof(magnet), typeof(BoxCollider2D));
		GameObject coin = Add("coin", typeof(Coin));
		coin.transform.position = new Vector3(10, 0, 0);
		Engine.Frame();
		// Before the magnet is touched, the coin stays at x 10 while the magnet drifts 0.06 left.
		Assert.Equal(10f, coin.transform.position.x);
		Assert.Equal(-0.06f, magnet.transform.position.x, 3);
		// Touching the magnet sets Coin.timeorignal to 100 and sends the magnet past x 499. 39
		// frames later the timer reads 99 and the coin has been pulled from 10 to below 1.
		Engine.Contact(player, magnet, true);
		Assert.Equal(100, Coin.timeorignal);
		Assert.True(magnet.transform.position.x > 499);
		Engine.Frames(39);
		Assert.Equal(99, Coin.timeorignal);
		Assert.True(coin.transform.position.x < 1);
	}

	[Fact]
	public void Scenery_moves_and_the_looper_moves_touched_pieces_six_widths_ahead()
	{
		// The camera carries the mover, the looper and its own collider, so scenery contacts are
		// made against the camera itself.
		GameObject camera = Add("camera", typeof(camramoving), typeof(mainlooper), typeof(BoxCollider2D));
		GameObject shark = Add("shark3d", typeof(shark3d));
		GameObject border = Add("topborder", typeof(BoxCollider2D)), back = Add("back14", typeof(BoxCollider2D)), other = Add("rock", typeof(BoxCollider2D));
		// Both pieces are 10 wide, so six widths is 60, the x they should jump to from 0.
		border.GetComponent<BoxCollider2D>().size = back.GetComponent<BoxCollider2D>().size = new Vector2(10, 1);
		// Three frames move both the camera and the 3D shark to x 3, one unit a frame.
		Engine.Frames(3);
		Assert.Equal(3f, camera.transform.position.x);
		Assert.Equal(3f, shark.transform.position.x);
		Engine.Contact(camera, border, true);
		Engine.Contact(camera, back, true);
		// Only pieces named like the border and back move; the rock stays at 0.
		Engine.Contact(camera, other, true);
		Assert.Equal(60f, border.transform.position.x);
		Assert.Equal(60f, back.transform.position.x);
		Assert.Equal(0f, other.transform.position.x);
	}

	[Theory]
	[InlineData(typeof(cameracatchshark))]
	[InlineData(typeof(camracatchgolmine))]
	[InlineData(typeof(camracatchhunt))]
	[InlineData(typeof(camracatchshrkrun))]
	public void A_camera_follows_the_players_x_at_its_starting_gap(Type type)
	{
		GameObject player = Add("player");
		player.tag = "Player";
		GameObject camera = Add("camera", type);
		// The gap is taken on the first frame, 5 in x. When the player moves to 20, the camera
		// goes to 25 and keeps its own y and z.
		camera.transform.position = new Vector3(5, 1, -10);
		Engine.Frame();
		player.transform.position = new Vector3(20, 3, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(25, 1, -10), camera.transform.position);
	}

	[Theory]
	[InlineData(typeof(camracatchgolmine), typeof(goldminerun), typeof(bullshark))]
	[InlineData(typeof(camracatchhunt), typeof(huntlevelup), typeof(mixedshark))]
	[InlineData(typeof(camracatchshrkrun), typeof(sharkrun), typeof(silvershark))]
	public void A_level_camera_adds_a_tenth_a_step_until_a_listed_shark_dies(Type type, Type board, Type shark)
	{
		Add("camera", type);
		// Ten frames add 1 to the board's static Score. After the listed shark's death, ten more
		// frames leave it at 1.
		Engine.Frames(10);
		Assert.Equal(1f, (float)Static(board, "Score"), 3);
		shark.GetField("death").SetValue(null, true);
		Engine.Frames(10);
		Assert.Equal(1f, (float)Static(board, "Score"), 3);
	}

	[Fact]
	public void Cameras_without_a_player_log_it_and_stay()
	{
		foreach (Type type in new[] { typeof(cameracatchshark), typeof(camracatchgolmine), typeof(camracatchhunt), typeof(camracatchshrkrun) })
			Add(type.Name, type).transform.position = new Vector3(5, 0, 0);
		// None of these cameras has a Player-tagged object to follow. Two frames leave exactly
		// four "player not found" lines, and the camera stays at x 5.
		Engine.Frames(2);
		Assert.Equal(4, Log.Split("player not found").Length - 1);
		Assert.Equal(5f, GameObject.Find("cameracatchshark").transform.position.x);
	}

	[Fact]
	public void The_score_board_shows_keeps_and_saves_the_high_score_and_hands_it_to_the_menu()
	{
		PlayerPrefs.SetInt("highscore", 3);
		GameObject board = Add("score", typeof(score), typeof(GUIText));
		Chosen(typeof(sharkblue), 1);
		Engine.Frames(2);
		// The saved high score of 3 shows until the score passes it. At a score of 4, both lines
		// read 4 and the menu's static highscore follows.
		Assert.Equal("Score:2\nHigh Score:3", board.guiText.text);
		Engine.Frames(2);
		Assert.Equal("Score:4\nHigh Score:4", board.guiText.text);
		Assert.Equal(4, menugrighscore.highscore);
		Application.LoadLevel("menu1");
		Engine.Frame();
		// After the load and its frame, the saved high score reads 5.
		Assert.Equal(5, PlayerPrefs.GetInt("highscore"));
	}

	[Theory]
	[InlineData(typeof(levelup), "levelup", "bestlevelup")]
	[InlineData(typeof(huntlevelup), "huntlevelup", "huntbestlevelup")]
	[InlineData(typeof(goldminerun), "goldlevelup", "goldbestlevelup")]
	[InlineData(typeof(sharkrun), "levelup", "bestlevelup")]
	public void A_level_board_raises_its_target_200_once_passed_and_saves_it(Type type, string target, string best)
	{
		PlayerPrefs.SetFloat(target, 200);
		GameObject board = Add("board", type, typeof(GUIText));
		Engine.Frame();
		// addPoints is static, so it is invoked with a null target.
		Action<float> add = points => type.GetMethod("addPoints").Invoke(null, new object[] { points });
		add(200);
		Engine.Frame();
		// A total of exactly 200 does not pass the target of 200, so the target stays at 200.
		Assert.Equal("Level UP: (200/200) m\nBest:200", board.guiText.text);
		// After adding 0.5 and 450 the total is 650.5, and the target has gone from 200 to 600.
		// The text shows 650, while the best saved on the load keeps 650.5.
		add(0.5f);
		add(450);
		Engine.Frame();
		Assert.Equal("Level UP: (650/600) m\nBest:650", board.guiText.text);
		Application.LoadLevel("menu1");
		Engine.Frame();
		Assert.Equal(600, PlayerPrefs.GetFloat(target));
		Assert.Equal(650.5f, PlayerPrefs.GetFloat(best));
	}
}

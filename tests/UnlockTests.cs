/*
 * Checks the coin locks on the shop screens. A lock either takes its price from coinadditor.coins,
 * saves its flag, removes itself and reveals its button, or it refuses and shows the
 * not-enough-coins message. Shop builds a lock together with the button and the mybox object it
 * looks for, and runs one frame before any click. A second Shop after a level load checks that the
 * saved flag alone removes the lock.
 */
using System;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Buying sharks and levels with coins, the saved flags, the refusal message and Play Games.</summary>
public class UnlockTests : SceneTest
{
	// lock, the button it shows, the most coins it refuses, the fewest it takes, the price, the saved flag
	public static readonly TheoryData<Type, string, int, int, int, string> Locks = new TheoryData<Type, string, int, int, int, string>
	{
		{ typeof(unlockbull), "liftbutton", 2000, 2001, 2000, "unlockbull" },
		{ typeof(unlockdanger), "redbutton", 5000, 5001, 5000, "unlockdanger" },
		{ typeof(unlockice), "ice", 9999, 10000, 10000, "iceulocker" },
		{ typeof(unlockgold), "goldbutton", 15000, 15001, 15000, "unlockgold" },
		{ typeof(unlockhunt), "huntbutton", 19999, 20000, 20000, "huntulocker" },
		{ typeof(greatwhiteunlock), "greatewhitebutton", 20000, 20001, 20000, "greateunloker" },
		{ typeof(megalodonunlock), "magalodonbutton", 30000, 30001, 30000, "dangerunloker" },
		{ typeof(Mixedunlock), "mixedbutton", 30000, 30001, 20000, "silverunlock" },
	};

	GameObject Shop(Type lockType, string button)
	{
		GameObject locked = Add("lock", lockType);
		Add(button);
		Add("mybox");
		Engine.Frame();
		return locked;
	}

	[Theory]
	[MemberData(nameof(Locks))]
	public void Enough_coins_buy_the_unlock_which_is_saved_and_read_back_on_the_next_run(Type lockType, string button, int refused, int taken, int price, string flag)
	{
		coinadditor.coins = taken;
		GameObject locked = Shop(lockType, button), shown = GameObject.Find(button);
		shown.SetActive(false);
		Engine.Click(locked);
		// The fewest accepted coins pay the price and leave taken minus price. The lock object is
		// destroyed, and Unity's overloaded == makes the destroyed reference compare equal to
		// null.
		Assert.Equal(taken - price, coinadditor.coins);
		Assert.True(locked == null && shown.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt(flag));

		Application.LoadLevel("next run");
		Engine.Frame();
		// The static unloker is zeroed to match a fresh run, so only the saved flag can remove the
		// lock again, and no second charge is taken.
		lockType.GetField("unloker").SetValue(null, 0);
		locked = Shop(lockType, button);
		Assert.True(locked == null);
		Assert.Equal(taken - price, coinadditor.coins);
	}

	[Theory]
	[MemberData(nameof(Locks))]
	public void Too_few_coins_take_nothing_keep_the_lock_and_show_the_message(Type lockType, string button, int refused, int taken, int price, string flag)
	{
		// One coin under the threshold: nothing is taken, the lock stays, the flag stays 0, and
		// messagequite.isvisible is set after a frame.
		coinadditor.coins = refused;
		GameObject locked = Shop(lockType, button);
		Engine.Click(locked);
		Engine.Frame();
		Assert.Equal(refused, coinadditor.coins);
		Assert.True(messagequite.isvisible);
		Assert.True(locked != null);
		Assert.Equal(0, PlayerPrefs.GetInt(flag));
	}

	[Fact]
	public void The_ice_and_hunt_locks_keep_their_own_flags_across_a_load()
	{
		GameObject ice = null, hunt = null;
		for (int load = 0; load < 2; load++)
		{
			ice = Add("icelock", typeof(unlockice));
			hunt = Add("huntlock", typeof(unlockhunt));
			Add("ice", typeof(iceloader));
			Add("huntbutton", typeof(huntlevel));
			Engine.Frame();
			// Only ice is bought, on the first pass. On the second pass the ice lock removes
			// itself and its button stays, while the unbought hunt lock stays and hides the hunt
			// button from Find.
			if (load == 0)
			{
				coinadditor.coins = 10000;
				Engine.Click(ice);
				Application.LoadLevel("levels");
				Engine.Frame();
			}
		}
		Assert.True(ice == null && GameObject.Find("ice") != null);
		Assert.True(hunt != null && GameObject.Find("huntbutton") == null);
	}

	[Fact]
	public void The_danger_lock_opens_its_dialog_when_coins_are_short()
	{
		// With no coins set, clicking the danger lock activates the hidden mybox object.
		GameObject locked = Shop(typeof(unlockdanger), "redbutton");
		GameObject dialog = GameObject.Find("mybox");
		dialog.SetActive(false);
		Engine.Click(locked);
		Assert.True(dialog.activeSelf);
	}

	[Fact]
	public void The_run_lock_shows_its_button_from_the_saved_flag_alone()
	{
		// No coins are involved here: the lock stays until unlocksharkrun is saved as 1, and then
		// the next Shop finds it gone.
		GameObject locked = Shop(typeof(unlockrun), "smallshark");
		Assert.True(locked != null);
		Application.LoadLevel("next run");
		Engine.Frame();
		PlayerPrefs.SetInt("unlocksharkrun", 1);
		Assert.True(Shop(typeof(unlockrun), "smallshark") == null);
	}

	[Fact]
	public void The_message_shows_its_box_and_texture_and_hides_on_a_click_on_it_or_its_button()
	{
		GameObject message = Add("message", typeof(messagequite), typeof(GUITexture));
		messagequite.isvisible = true;
		Engine.Frame();
		Assert.True(message.guiTexture.enabled);
		// The visible message draws a box at (380, 170, 400, 150). A click at (700, 190) closes it
		// and clears the drawn GUI, a click at (600, 190) leaves it open, and a click on the
		// message object closes it too.
		Assert.Contains("box (380, 170, 400, 150) \"not enough coins\"", Engine.gui);
		Engine.ClickAt(700, 190);
		Engine.Frame();
		Assert.False(messagequite.isvisible || message.guiTexture.enabled);
		Assert.Empty(Engine.gui);
		messagequite.isvisible = true;
		Engine.ClickAt(600, 190);
		Assert.True(messagequite.isvisible);
		Engine.Click(message);
		Assert.False(messagequite.isvisible);
	}

	[Fact]
	public void The_bull_lock_activates_play_games_asks_to_sign_in_and_logs_the_refusal()
	{
		// Debug logging is switched off first, so the lock can be seen turning it back on. The
		// lock logs a failed sign-in as soon as it is added. On a purchase it logs that no player
		// is logged in, yet it still sets unloker to 1.
		PlayGamesPlatform.DebugLogEnabled = false;
		GameObject locked = Add("lock", typeof(unlockbull));
		Assert.True(PlayGamesPlatform.DebugLogEnabled);
		Assert.Equal("  not sucesfull....." + Environment.NewLine, Log);
		Add("liftbutton");
		coinadditor.coins = 2001;
		Engine.Click(locked);
		Assert.Contains("ISPlayerLoggedIn  False", Log);
		Assert.Equal(1, unlockbull.unloker);
	}
}

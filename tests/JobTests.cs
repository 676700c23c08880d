/*
 * Short end-to-end tests that drive the game through the Play helpers, one per player-facing job.
 * Each test resets state with Start or Level, then sends commands through Run, advances time with
 * Wait, and checks what the scene shows. Many waits are 0.02 or 0.04 seconds, one or two frames. A
 * few tests set a static value directly, such as the health fill, a kill count or an enemy's rd,
 * to reach a state in one step instead of playing up to it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>One short test for each job of the game, started as the player starts it.</summary>
public class JobTests
{
	[Fact]
	public void Intro_taps_skip_the_slides_and_load_the_game()
	{
		// Scene 0 is the intro, and Start(0) does not load scene 1. At 2.9 seconds the first slide
		// is almost faded out and scaled above 2.1, and by 3.1 seconds the second slide has
		// replaced it.
		Start(0);
		var slide = Obj("MotaGame").GetComponent<SpriteRenderer>();
		Wait(2.9f);
		Assert.Equal("slide 1", slide.sprite.name);
		Assert.True(slide.color.a < 0.2f && Obj("MotaGame").transform.localScale.x > 2.1f);
		Wait(0.2f);
		Assert.Equal("slide 2", slide.sprite.name);
		// Restarts the intro, so the taps below begin from slide 1 and the timed check above does
		// not affect them.
		Start(0);
		slide = Obj("MotaGame").GetComponent<SpriteRenderer>();
		Run("tap");
		Assert.Equal("slide 2", slide.sprite.name);
		Run("tap");
		Assert.Equal("slide 3", slide.sprite.name);
		// The third tap ends the slides and shows the loading screen. The level is still 0 after
		// 0.5 seconds and is 1 by 0.7 seconds, so the load waits a little over half a second.
		Run("tap");
		Assert.True(Shown("Loadding"));
		Wait(0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Wait(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Shown("Panel Menu"));
	}

	[Fact]
	public void Main_menu_opens_level_select_shop_settings_and_exit()
	{
		Start();
		Run("Manager.MenuPlay");
		Assert.True(Shown("Panel Level"));
		Run("Manager.BackSelectLevel");
		Run("Manager.MenuShop");
		Assert.True(Shown("Panel Shop"));
		Run("Manager.ShopBack");
		Assert.True(Shown("Panel Menu"));
		Run("Manager.MenuSetting");
		Assert.True(Shown("Setting"));
		Run("Manager.MenuExit");
		Assert.True(Shown("PanelExit"));
	}

	[Fact]
	public void Level_select_starts_an_unlocked_level()
	{
		// The save sets Level=2, so in the level select lock 02 is hidden and lock 03 is still
		// shown.
		Start(1, "Level=2\n");
		Run("Manager.MenuPlay");
		Wait(0.02f);
		Assert.False(Shown("Lock 02"));
		Assert.True(Shown("Lock 03"));
		Run("Manager.ClickLevel_02");
		Wait(0.04f);
		Assert.Equal(2, ManagerAll.clicklevel);
		Assert.False(Shown("Panel Menu"));
		// After the click the game objects and the spawner are active, time runs at scale 1, and
		// the hero starts with a full bar, which the HUD shows as "100 %".
		Assert.True(Shown("game") && Shown("SpawmDich"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Hp);
		Assert.Equal("100 %", Text("HpText"));
	}

	[Fact]
	public void Moving_runs_turns_jumps_and_zooms_the_buttons()
	{
		Level(1);
		Run("Controls.MoveRight");
		Wait(0.5f);
		Assert.Equal("run", Hero.myaimation.AnimationName);
		// Half a second of running moves the hero from 0 to between 2 and 3 on x, and the camera's
		// x follows the hero exactly.
		Assert.InRange(Hero.transform.position.x, 2, 3);
		Assert.Equal(Hero.transform.position.x, Obj("Main Camera").transform.position.x);
		// While held, the right button is scaled to 1.5. When released it drops to 1.2.
		Assert.Equal(1.5f, Obj("ButtonRight").transform.localScale.x);
		Run("Controls.TurnOffMove");
		Wait(0.04f);
		Assert.Equal("dungim", Hero.myaimation.AnimationName);
		Assert.Equal(1.2f, Obj("ButtonRight").transform.localScale.x);
		Run("Controls.MoveLeft");
		Wait(0.5f);
		// Moving left turns the hero to a y rotation of 190 and brings x back to between 0 and 1.
		Assert.True(Hero.transform.localRotation == Quaternion.Euler(0, 190, 0));
		Assert.InRange(Hero.transform.position.x, 0, 1);
		Run("Controls.TurnOffMove");
		Run("Controls.MoveUp");
		Wait(0.1f);
		// A jump sets upward velocity to 8 and plays the clip named "da". The "nhay" animation
		// shows only after another 0.2 seconds.
		Assert.Equal(8, Hero.rigi.velocity.y);
		Assert.Equal("da", Clip);
		Wait(0.2f);
		Assert.Equal("nhay", Hero.myaimation.AnimationName);
	}

	[Fact]
	public void Attacking_kicks_punches_and_guards_with_their_hitboxes()
	{
		Level(1);
		// A dog placed at x = 2 stands within reach of the hero's first hit.
		var dog = Enemy(0, 2);
		var hpDog = dog.GetComponent<ControllerDich>().Hp;
		Wait(0.04f);
		Run("Controls.da");
		Wait(0.1f);
		Assert.Equal("da2", Hero.myaimation.AnimationName);
		Assert.True(Shown("HitDaThap"));
		// With the default attack of 120, one "da" hit takes the dog from 1 to 0.8.
		Assert.Equal(0.8f, hpDog.fillAmount, 3);
		Wait(0.2f);
		Run("Controls.da");
		Wait(0.3f);
		// The presses are 0.3 seconds apart, so this one gives the "da" animation with the high
		// hitbox instead of "da2" with the low one.
		Run("Controls.da");
		Wait(0.1f);
		Assert.Equal("da", Hero.myaimation.AnimationName);
		Assert.True(Shown("HitDaCao"));
		Wait(0.5f);
		Run("Controls.dam");
		Wait(0.1f);
		Assert.Equal(1, ButtonEvent.btn.checkskilldam);
		Assert.True(Shown("HitDam"));
		Assert.Equal("dam", Clip);
		Wait(0.5f);
		Run("Controls.MoveUp");
		Run("Controls.PhongThu");
		Run("Controls.turnUp");
		// turnUp clears the upward-move flag that MoveUp set, even while guarding.
		Assert.False(ButtonEvent.btn.MovePlayerUp);
		Wait(0.1f);
		Assert.True(Hero.checkPhongThu && Shown("HitPhongThu"));
		Wait(0.5f);
		// The guard flag and its hitbox last at least 0.1 seconds and are off again 0.5 seconds
		// later.
		Assert.False(Hero.checkPhongThu);
	}

	[Fact]
	public void Enemy_waves_come_every_four_seconds_and_the_boss_after_fifteen()
	{
		// From one enemy at the start, 8.1 seconds gives three, one new enemy every 4 seconds.
		// Each is tagged Dog or DanChoi.
		Level(3, "Level=3\n");
		Assert.Single(Engine.Objects, g => g.GetComponent<ControllerDich>() != null && g.activeSelf);
		Wait(8.1f);
		var enemies = Engine.Objects.Where(g => g.GetComponent<ControllerDich>() != null && g.activeSelf).ToArray();
		Assert.Equal(3, enemies.Length);
		Assert.All(enemies, e => Assert.True(e.tag == "Dog" || e.tag == "DanChoi"));
		Assert.Empty(Live("Boss Level3(Clone)"));
		// No boss exists at 8.1 seconds, and one exists at 15.1.
		Wait(7);
		Assert.Single(Live("Boss Level3(Clone)"));
	}

	[Fact]
	public void Enemies_chase_attack_and_die_counting_a_kill()
	{
		Level(1);
		// Placed at x = -6, the dog walks toward the hero and after 3 seconds stops between -2.2
		// and -1.9, turned to a y rotation of 190.
		var dog = Enemy(0, -6);
		var enemy = dog.GetComponent<ControllerDich>();
		Wait(3);
		Assert.InRange(dog.transform.position.x, -2.2f, -1.9f);
		Assert.True(dog.transform.localRotation == Quaternion.Euler(0, 190, 0));
		// Setting rd to 1 makes the dog attack at once: its animator state becomes 1 and the hero
		// loses health.
		enemy.rd = 1;
		Wait(0.02f);
		Assert.Equal(1, dog.GetComponent<Animator>().GetInteger("state"));
		Assert.True(Hp < 1);
		enemy.Hp.fillAmount = 0.3f;
		Wait(0.04f);
		// At a fill of 0.3 the enemy bar changes to its red sprite.
		Assert.Equal("enemy hp red", enemy.Hp.sprite.name);
		enemy.Hp.fillAmount = 0;
		// At an empty bar the dog fades over the first second and is destroyed by the second. Each
		// kill counts once toward the level and once toward the saved total.
		Wait(1);
		Assert.True(dog.GetComponent<SpriteRenderer>().color.a < 1);
		Wait(1);
		Assert.True(dog == null);
		Assert.Equal(1, Hero.CheckLevel);
		Assert.Equal(1, ManagerAll.NumberDeadly);
	}

	[Fact]
	public void Ninja_throws_projectiles_that_hurt_the_hero()
	{
		Level(13, "Level=13\n");
		// Enemy kind 4 on level 13 attacks through its AttackChil child and creates exactly one
		// Phi or Kunai projectile.
		var ninja = Enemy(4, -6);
		ninja.GetComponent<ControllerDich>().rd = 1;
		Wait(0.1f);
		Assert.True(ninja.GetComponent<ControllerDich>().AttackChil.activeSelf);
		Assert.Single(Live("Phi(Clone)").Concat(Live("Kunai(Clone)")));
		Wait(2.5f);
		// After 2.5 seconds a single projectile hit has taken 0.025 from the hero's bar, and the
		// "dam ninja" clip played.
		Assert.Equal(1 - 0.025f, Hp, 3);
		Assert.Equal("dam ninja", Clip);
	}

	[Fact]
	public void Boss_bar_labels_the_level_and_the_boss_dies_counting_for_the_level()
	{
		Level(7, "Level=7\n");
		// Level 7 shows a two-digit label "Level: 07" and the boss bar frame sprite "boss frame
		// 3".
		Assert.Equal("Level: 07", Text("BossLevel"));
		Assert.Equal("boss frame 3", Obj("BossBar").GetComponent<Image>().sprite.name);
		Level(3, "Level=3\n");
		var boss = Boss(0, -3);
		Wait(0.1f);
		// A short step left faces the boss at x = -3, so the following "dam" hits it and takes
		// 0.05, which leaves the boss bar at 0.95.
		Run("Controls.MoveLeft");
		Wait(0.04f);
		Run("Controls.TurnOffMove");
		Run("Controls.dam");
		Wait(0.1f);
		Assert.Equal(0.95f, M.MauBoss.fillAmount, 3);
		M.MauBoss.fillAmount = 0.2f;
		Wait(0.04f);
		Assert.Equal("boss hp red", M.MauBoss.sprite.name);
		// An empty boss bar shows DieBoss at once. After 2 seconds the boss is destroyed and
		// CheckLevelBoss holds the level number, 3.
		M.MauBoss.fillAmount = 0;
		Wait(0.04f);
		Assert.True(boss.GetComponent<ControllBoss>().DieBoss.activeSelf);
		Wait(2);
		Assert.True(boss == null);
		Assert.Equal(3, Hero.CheckLevelBoss);
	}

	[Fact]
	public void Hero_dies_at_an_empty_bar_and_the_game_over_follows()
	{
		// A ninja's projectile reaches one of the hero's colliders, so its hit is the last contact.
		Level(13, "Level=13\n");
		// The bar starts at 0.02 so that one projectile hit empties it. The loop waits in
		// 0.02-second steps, for at most 4 seconds, until health reaches 0.
		Hp = 0.02f;
		Enemy(4, -6).GetComponent<ControllerDich>().rd = 1;
		for (int i = 0; i < 200 && Hp > 0; i++) Wait(0.02f);
		Assert.Equal("die", Hero.myaimation.AnimationName);
		Wait(0.1f);
		Assert.Equal(0, Hp);
		Assert.True(Shown("PraticDiePlayer"));
		Assert.True(Obj("PraticDiePlayer").GetComponent<ParticleSystem>().enableEmission);
		// The game-over panel is still hidden while the death particles play. It appears within a
		// second, with time stopped and the "game over" clip playing.
		Assert.False(Shown("Panel GameOver"));
		Wait(1);
		Assert.True(Shown("Panel GameOver"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("game over", Clip);
	}

	[Fact]
	public void Winning_shows_the_win_panel_and_unlocks_the_next_level()
	{
		Level(1);
		// Five kills win level 1, which raises the unlocked level from 1 to 2, stops the spawner
		// and turns the main-music flag off.
		Assert.True(WinsAt(5));
		Assert.Equal("game win", Clip);
		Assert.Equal(2, ManagerAll.NumberLevel);
		Assert.False(Shown("SpawmDich"));
		Assert.False(SoundMain.checkSoundMain);
		Run("Manager.WinContinue");
		Wait(0.04f);
		Assert.True(Shown("Panel Level"));
		Assert.False(Shown("Lock 02"));
		// WinContinue goes to the level select, where lock 02 is now open, and turns the
		// main-music flag back on.
		Assert.True(SoundMain.checkSoundMain);
	}

	[Fact]
	public void Game_over_replays_the_same_level()
	{
		Level(2, "Level=2\n");
		// Turns on the game-over panel directly, and time stops on the next frame.
		M.Panel[4].SetActive(true);
		Wait(0.04f);
		Assert.Equal(0, Time.timeScale);
		// Replay keeps clicklevel at 2 and closes both the game-over panel and the menu, so the
		// same level starts again at time scale 1.
		Run("Manager.GameOverReaply");
		Wait(0.04f);
		Assert.Equal(2, ManagerAll.clicklevel);
		Assert.False(Shown("Panel GameOver") || Shown("Panel Menu"));
		Assert.Equal(1, Time.timeScale);
		M.Panel[4].SetActive(true);
		Run("Manager.GameOverMenu");
		Assert.True(Shown("Panel Menu"));
	}

	[Fact]
	public void Pause_stops_time_and_continues()
	{
		Start();
		Run("Manager.PauseGameShow");
		// In the main menu PauseGameShow does nothing. The pause panel opens only inside a level.
		Assert.False(Shown("Panel Pause"));
		Level(1);
		Run("Manager.PauseGameShow");
		Wait(0.04f);
		Assert.True(Shown("Panel Pause"));
		Assert.Equal(0, Time.timeScale);
		Run("Manager.PauseGameContinue");
		Wait(0.04f);
		Assert.False(Shown("Panel Pause"));
		Assert.Equal(1, Time.timeScale);
		Run("Manager.PauseGameShow");
		// Replay from the pause panel returns to the level select.
		Run("Manager.PauseGameReaply");
		Assert.True(Shown("Panel Level"));
	}

	[Fact]
	public void Shop_shows_an_item_and_buys_it()
	{
		Start(1, "Coin=1500\n");
		Run("Manager.MenuShop");
		Wait(0.04f);
		Run("Manager.ItemStrength");
		Assert.Equal("item strength", M.Trade.sprite.name);
		// With attack at 120, strength costs 1000 and adds 120, up to the 240 maximum. After the
		// purchase 500 of the 1500 coins are left, and attack is at 240, so the trade button is
		// hidden.
		Assert.Equal("Strength + 120, Max(240)", Text("TradeText"));
		Assert.Equal("1000", Text("TradeCoin"));
		Run("Manager.ShopBuyItem");
		Assert.Equal("SUCCESSFUL", Text("chuatextfail"));
		Assert.Equal(500, ManagerAll.NumberCoin);
		Assert.Equal(240, ManagerAll.NumberAttack);
		Assert.False(Shown("ButtonTrade"));
	}

	[Fact]
	public void Potion_restores_health_and_uses_one_potion()
	{
		Level(1);
		Hp = 0.5f;
		Run("Manager.UongHp");
		// One potion adds 0.35, so 0.5 becomes 0.85. The count goes from 5 to 4, and the fifth
		// potion icon is hidden.
		Assert.Equal(0.85f, Hp, 3);
		Assert.Equal(4, ManagerAll.NumberHp);
		Assert.False(Shown("AnHp 5"));
		Assert.Equal("an hp", Clip);
		// "CongHp 1" adds one potion back and shows the fifth icon again.
		Run("Manager.CongHp 1");
		Wait(0.04f);
		Assert.True(Shown("AnHp 5"));
		Assert.Equal(5, ManagerAll.NumberHp);
	}

	[Fact]
	public void Hud_shows_health_stats_and_music_volume()
	{
		Level(1, "Coin=777\nDeadly=12\n");
		Hp = 0.45f;
		Wait(0.04f);
		// A bar at 0.45 shows "40 %" and the yellow sprite. The other HUD fields are read from the
		// save or from the reset defaults.
		Assert.Equal("40 %", Text("HpText"));
		Assert.Equal("hp yellow", M.HpPlayer.sprite.name);
		Assert.Equal("777", Text("Coins"));
		Assert.Equal("12", Text("Kills"));
		Assert.Equal("120", Text("Attack"));
		Assert.Equal("Level: 1", Text("Level"));
		// In a level the main music plays at 0.4 volume. Back in the menu it returns to 1.
		Assert.Equal(0.4f, SoundMain.soundMain.audioMain.volume);
		Run("Manager.PauseGameShow");
		Run("Manager.PauseGameMenu");
		Wait(0.04f);
		Assert.Equal(1f, SoundMain.soundMain.audioMain.volume);
	}

	[Fact]
	public void Settings_toggle_effects_and_music_and_one_player_of_each_survives_reloads()
	{
		Start();
		Run("Manager.MenuSetting");
		Run("Manager.MusicTatSound");
		Run("Manager.MusicTatSoundMain");
		Wait(0.04f);
		// The two toggles turn off the effects flag, empty the effects fill and mute the main
		// music.
		Assert.False(SoundGame.checkSoundGame);
		Assert.Equal(0, M.sound.fillAmount);
		Assert.True(SoundMain.soundMain.audioMain.mute);
		Run("Manager.MusicExit");
		// The button-click clip is still set here, even with effects turned off.
		Assert.Equal("click button", Clip);
		Run("Manager.MenuShop");
		Run("Manager.ItemHp");
		Assert.Equal("click button", Clip);
		Run("Manager.ShopBack");
		Assert.False(Shown("Setting"));
		var effects = SoundGame.soundGame;
		Run("Manager.MenuPlay");
		Run("Manager.ClickLevel_01");
		Wait(0.1f);
		// The effects player object stays the same across the level load, and only one of each
		// sound player is left.
		Assert.Same(effects, SoundGame.soundGame);
		Assert.Single(Live("SoundGame"));
		Assert.Single(Live("SoundMain"));
		Assert.True(SoundMain.soundMain.audioMain.mute);
		// A projectile spawned while effects are off has its AudioSource muted.
		var phi = Spawn(Obj("Ninja").GetComponent<ControllerDich>().AttackChil.GetComponent<DamgeNinja>().Damge[0], 5);
		Assert.True(phi.GetComponent<AudioSource>().mute);
		Assert.True(WinsAt(5));
		// With music off, WinContinue leaves the main-music flag off, unlike the winning test
		// where it turns back on.
		Run("Manager.WinContinue");
		Assert.False(SoundMain.checkSoundMain);
	}

	[Fact]
	public void Back_in_the_game_asks_to_exit_and_yes_quits()
	{
		Level(1);
		// Back in a level opens the exit panel and stops time. "No" restores the time scale to 1,
		// and "yes" asks the engine to quit.
		Run("back");
		Assert.True(Shown("PanelExit"));
		Assert.Equal(0, Time.timeScale);
		Run("Manager.ExitNoAndroid");
		Wait(0.04f);
		Assert.Equal(1, Time.timeScale);
		Run("back");
		Run("Manager.ExitYesAndroid");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Progress_is_saved_and_read_back_at_the_next_start()
	{
		Start(1, "Coin=5300\nLevel=4\n");
		Run("Manager.MenuShop");
		Run("Manager.ItemPowerSkill");
		// Power skill costs 5000, so 5300 coins become 300 and are written to the save file. The
		// next Start reads them back together with Level=4.
		Run("Manager.ShopBuyItem");
		Wait(0.04f);
		Assert.Contains("Coin=300", File.ReadAllText(SaveFile));
		var saved = File.ReadAllText(SaveFile);
		Start(1, saved);
		Wait(0.04f);
		Assert.Equal(300, ManagerAll.NumberCoin);
		Assert.Equal(4, ManagerAll.NumberLevel);
		Assert.Equal("300", Text("Coins"));
	}

	[Fact]
	public void Effects_run_in_play()
	{
		Level(3, "Level=3\n");
		// The boss is placed far away at x = 20, so its fire ring and the spark can be watched
		// moving without a fight.
		var boss = Boss(0, 20);
		var ring = boss.GetComponent<ControllBoss>().vonglua.transform;
		var spark = Obj("Spark").transform;
		Wait(0.5f);
		Assert.False(ring.localRotation == Quaternion.identity);
		Assert.NotEqual(0, spark.position.z, 2);
		// A dropped coin removes itself within 1.6 seconds.
		var coin = Spawn(Obj("SpawmDich").GetComponent<SpawmDich>().Enimy[0].GetComponent<ControllerDich>().vtCoin, 5);
		Wait(1.6f);
		Assert.True(coin == null);
		// The attack button's zoom-in scales it to 1.2, and zoom-out returns it to 1.
		Run("ButtonDa.ScaleZoomIn");
		Assert.Equal(1.2f, Obj("ButtonDa").transform.localScale.x);
		Run("ButtonDa.ScaleZoomOut");
		Assert.Equal(1f, Obj("ButtonDa").transform.localScale.x);
	}
}

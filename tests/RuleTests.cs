/*
 * Tests the rules behind the player-facing jobs: shop refusals and prices, locked levels, paused
 * input, defense and attack scaling, guarding, shop return paths and the punch combo. Each test
 * resets state through the Play helpers. Buy opens the shop from the menu, selects an item and
 * tries to buy it in one step.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules, branches and refusals that the jobs rest on.</summary>
public class RuleTests
{
	/// <summary>
	/// Starts from the menu with the given save text, so the coins and stats in that text decide
	/// whether the purchase goes through.
	/// </summary>
	static void Buy(string save, string item)
	{
		Start(1, save);
		Run("Manager.MenuShop");
		Run("Manager." + item);
		Run("Manager.ShopBuyItem");
	}

	[Fact]
	public void Shop_refuses_with_too_few_coins_full_potions_or_attack_and_defense_at_their_max()
	{
		// A potion costs more than 40 coins, so the shop shows FAIL and no coins are taken.
		Buy("Coin=40\n", "ItemHp");
		Assert.Equal("FAIL", Text("chuatextfail"));
		Assert.Equal(40, ManagerAll.NumberCoin);

		// With no ItemHp in the save the count stays at the full 5, so the shop answers "FULL HP"
		// and takes no coins.
		Buy("Coin=1000\n", "ItemHp");
		Assert.Equal("FULL HP", Text("chuatextfail"));
		Assert.Equal(1000, ManagerAll.NumberCoin);
		Assert.Equal(5, ManagerAll.NumberHp);

		// Defense at 270 and attack at 240 are both at their maximum, so each purchase fails and
		// leaves 5000 coins.
		Buy("Coin=5000\nDefense=270\n", "ItemDefense");
		Assert.Equal("FAIL", Text("chuatextfail"));
		Assert.Equal(270, ManagerAll.NumberDefense);
		Assert.Equal(5000, ManagerAll.NumberCoin);

		Buy("Coin=5000\nAttack=240\n", "ItemStrength");
		Assert.Equal("FAIL", Text("chuatextfail"));
		Assert.Equal(240, ManagerAll.NumberAttack);
		Assert.Equal(5000, ManagerAll.NumberCoin);
	}

	[Fact]
	public void Shop_potion_fills_the_next_icon_for_50_coins()
	{
		// With 3 potions and 100 coins, a purchase costs 50 and shows the fourth icon, index 3,
		// while the fifth stays hidden.
		Buy("Coin=100\nItemHp=3\n", "ItemHp");
		Assert.Equal("SUCCESSFUL", Text("chuatextfail"));
		Assert.Equal(4, ManagerAll.NumberHp);
		Assert.Equal(50, ManagerAll.NumberCoin);
		Assert.True(M.AnHp[3].activeSelf);
		Assert.False(M.AnHp[4].activeSelf);
	}

	[Fact]
	public void Back_on_the_intro_quits()
	{
		Start(0);
		Run("back");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Locked_level_click_does_nothing()
	{
		Start();
		Run("Manager.MenuPlay");
		Run("Manager.ClickLevel_02");
		Wait(0.1f);
		// On a fresh save only level 1 is open, so clicking level 2 leaves clicklevel at 0 and the
		// level select shown.
		Assert.Equal(0, ManagerAll.clicklevel);
		Assert.True(Shown("Panel Level"));
		Assert.False(Shown("SpawmDich"));
	}

	[Fact]
	public void Presses_are_ignored_but_releases_count_while_paused_and_no_input_with_an_empty_bar()
	{
		Level(1);
		Run("Manager.PauseGameShow");
		Wait(0.04f);
		// While paused, MoveRight and "da" are ignored. A release sent during a pause still clears
		// a move that began before it.
		Run("Controls.MoveRight");
		Run("Controls.da");
		Assert.False(ButtonEvent.btn.MovePlayerright);
		Assert.Equal("dungim", Hero.myaimation.AnimationName);
		Run("Manager.PauseGameContinue");
		Wait(0.04f);
		Run("Controls.MoveRight");
		Run("Manager.PauseGameShow");
		Wait(0.04f);
		Run("Controls.TurnOffMove");
		Assert.False(ButtonEvent.btn.MovePlayerright);
		Run("Manager.PauseGameContinue");
		Wait(0.04f);
		// With an empty bar a move press is refused. Potions still work: 0 becomes 0.35, then 0.7.
		// A third call in the same frame changes neither the bar nor the count, which stays at 3.
		Hp = 0;
		Run("Controls.MoveRight");
		Assert.False(ButtonEvent.btn.MovePlayerright);
		Run("Manager.UongHp");
		Assert.Equal(0.35f, Hp, 3);
		Run("Manager.UongHp");
		Assert.Equal(0.7f, Hp, 3);
		Run("Manager.UongHp");
		Assert.Equal(0.7f, Hp, 3);
		Assert.Equal(3, ManagerAll.NumberHp);
	}

	[Fact]
	public void Defense_270_takes_less_from_each_hit()
	{
		Level(1, "Defense=270\n");
		Enemy(0, 2);
		Wait(0.1f);
		// With defense at 270 one dog hit takes only 0.01, and two hits leave 0.98.
		Assert.Equal(1 - 2 * 0.01f, Hp, 3);
	}

	[Fact]
	public void Attack_240_hurts_enemies_more_and_a_near_empty_enemy_is_knocked_back()
	{
		Level(1, "Attack=240\n");
		var dog = Enemy(0, 2);
		Wait(0.04f);
		Run("Controls.da");
		Wait(0.1f);
		var enemy = dog.GetComponent<ControllerDich>();
		// With attack at 240, one hit takes 0.25 from the enemy's bar and does not move it. A hit
		// from 0.4 down to 0.15 pushes it back at x velocity 4.
		Assert.Equal(0.75f, enemy.Hp.fillAmount, 3);
		Assert.Equal(0, dog.GetComponent<Rigidbody2D>().velocity.x);
		enemy.Hp.fillAmount = 0.4f;
		Wait(0.3f);
		Run("Controls.da");
		Wait(0.1f);
		Assert.Equal(0.15f, enemy.Hp.fillAmount, 3);
		Assert.Equal(4, dog.GetComponent<Rigidbody2D>().velocity.x);
	}

	[Fact]
	public void Guard_facing_an_enemy_blocks_its_attack_and_its_projectiles()
	{
		Level(1);
		Run("Controls.PhongThu");
		Enemy(0, 2);
		// The guard blocks the dog for the first 0.2 seconds. By 0.7 seconds the guard has ended
		// and a hit gets through.
		Wait(0.2f);
		Assert.Equal(1, Hp);
		Wait(0.5f);
		Assert.True(Hp < 1);

		Level(13, "Level=13\n");
		Run("Controls.PhongThu");
		// A blocked ninja projectile loses its collider, shows its spinning hit effect, and is
		// gone within 0.5 seconds.
		var phi = Spawn(Obj("Ninja").GetComponent<ControllerDich>().AttackChil.GetComponent<DamgeNinja>().Damge[0], 2.4f);
		Wait(0.3f);
		Assert.Equal(1, Hp);
		Assert.False(phi.GetComponent<BoxCollider2D>().enabled);
		Assert.True(phi.GetComponent<SkillNinja>().hieuung.activeSelf);
		Assert.False(phi.GetComponent<SkillNinja>().hieuung.transform.localRotation == Quaternion.identity);
		Wait(0.2f);
		Assert.True(phi == null);
	}

	[Fact]
	public void Shop_back_returns_to_the_screen_that_opened_it()
	{
		Level(1);
		Run("Manager.ShopShow");
		Wait(0.04f);
		// Opening the shop from a level stops time, and coming back restores it. Each later pair
		// checks that Back returns to whichever panel opened the shop.
		Assert.Equal(0, Time.timeScale);
		Run("Manager.ShopBack");
		Wait(0.04f);
		Assert.True(Shown("game") && !Shown("Panel Shop"));
		Assert.Equal(1, Time.timeScale);
		Run("Manager.PauseGameShow");
		Run("Manager.PauseGameShop");
		Run("Manager.ShopBack");
		Assert.True(Shown("Panel Pause"));
		Run("Manager.PauseGameContinue");
		M.GameWin.SetActive(true);
		Run("Manager.WinShop");
		Run("Manager.ShopBack");
		Assert.True(Shown("GameWin"));
		M.Panel[4].SetActive(true);
		Run("Manager.GameOverShop");
		Run("Manager.ShopBack");
		Assert.True(Shown("Panel GameOver"));
		Run("Manager.GameOverMenu");
		Run("Manager.MenuShop");
		Run("Manager.ShopBack");
		Assert.True(Shown("Panel Menu"));
	}

	[Fact]
	public void Only_the_third_punch_in_a_row_shows_the_skill_effect()
	{
		Level(1);
		Enemy(0, 2);
		Wait(0.04f);
		var effects = Obj("HitDam").GetComponent<ControllSkillPlayer>().Effects;
		for (int i = 1; i <= 3; i++)
		{
			Run("Controls.dam");
			Wait(0.1f);
			// The effect is off after the first and second punches and on after the third.
			// checkskilldam is back at 0 after the combo.
			Assert.Equal(i == 3, effects.activeSelf);
			Wait(0.5f);
		}
		Assert.Equal(0, ButtonEvent.btn.checkskilldam);
	}
}

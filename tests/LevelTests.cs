/*
 * Checks win conditions across levels. Normal levels are won at a kill target, and boss levels
 * also need the boss. Spawning on late levels stops at a fixed count. Winning raises the unlocked
 * level only when the played level is the newest one, except at level 30.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The win targets, the spawn caps that must reach them, and the unlock at the last level.</summary>
public class LevelTests
{
	/// <summary>
	/// Counts only active objects that carry ControllerDich, so pooled or inactive enemies are left
	/// out.
	/// </summary>
	static int Enemies() => Engine.Objects.Count(g => g.GetComponent<ControllerDich>() != null && g.activeSelf);

	[Fact]
	public void Win_needs_the_kill_target_and_on_boss_levels_the_boss()
	{
		Level(1);
		// Level 1 needs 5 kills, so 4 is not enough. Level 3 is not won at 8 kills until
		// CheckLevelBoss is set to 3.
		Assert.False(WinsAt(4));
		Level(3, "Level=3\n");
		Assert.False(WinsAt(8));
		Hero.CheckLevelBoss = 3;
		Wait(0.04f);
		Assert.True(Shown("GameWin"));
		Assert.Equal(4, ManagerAll.NumberLevel);
	}

	[Fact]
	public void Replaying_an_earlier_level_unlocks_nothing()
	{
		// Level 5 is already unlocked, so winning level 1 leaves NumberLevel at 5.
		Level(1, "Level=5\n");
		Assert.True(WinsAt(5));
		Assert.Equal(5, ManagerAll.NumberLevel);
	}

	[Fact]
	public void Level_21_spawns_its_enemies()
	{
		Level(21, "Level=21\n");
		Assert.Equal(1, Enemies());
		// With the counter at 20, one more spawn brings it to 21. Four seconds later there are
		// still two enemies, so 21 is level 21's cap.
		SpawmDich.spawnCount = 20;
		Wait(4);
		Assert.Equal(21, SpawmDich.spawnCount);
		Assert.Equal(2, Enemies());
		Wait(4);
		Assert.Equal(2, Enemies());
	}

	[Fact]
	public void Level_22_spawns_the_23_enemies_its_win_counts()
	{
		Level(22, "Level=22\n");
		SpawmDich.spawnCount = 21;
		Wait(4);
		Assert.Equal(22, SpawmDich.spawnCount);
		Assert.True(WinsAt(23));
		Assert.Equal(23, ManagerAll.NumberLevel);
	}

	[Fact]
	public void Level_23_is_won_at_23_kills()
	{
		Level(23, "Level=23\n");
		Assert.True(WinsAt(23));
		Assert.Equal(24, ManagerAll.NumberLevel);
	}

	/// <summary>
	/// On level 30 the boss kill counts, and the win leaves NumberLevel at 30 instead of raising it
	/// to 31.
	/// </summary>
	[Fact]
	public void Level_30_boss_counts_for_the_win_and_the_level_stays_30()
	{
		Level(30, "Level=30\n");
		var boss = Boss(4, -6);
		Wait(0.04f);
		M.MauBoss.fillAmount = 0;
		Wait(2);
		Assert.True(boss == null);
		Assert.Equal(30, Hero.CheckLevelBoss);
		Assert.True(WinsAt(30));
		Assert.Equal(30, ManagerAll.NumberLevel);
	}
}

using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as the example does, on a save file of the test's own.</summary>
static class Play
{
	public static readonly string SaveFile = Path.Combine(Path.GetTempPath(), "brawler-tests-PlayerPrefs.txt");

	/// <summary>The save file, the intro and fresh static state, then the given scene loaded and one frame run.</summary>
	public static void Start(int scene = 1, string save = "")
	{
		File.WriteAllText(SaveFile, save);
		Host.Start(SaveFile);
		ManagerAll.NumberAttack = 120; ManagerAll.NumberDefense = 135; ManagerAll.NumberCoin = 250;
		ManagerAll.NumberLevel = 1; ManagerAll.NumberHp = 5; ManagerAll.NumberDeadly = 0;
		ManagerAll.clicklevel = 0; ManagerAll.CheckShowShop = 0; MenuGameControll.checkMenu = false;
		SpawmDich.spawnCount = SpawmDich.a = SpawmDich.b = SpawmDich.c = SpawmDich.number = 0;
		SoundGame.checkSoundGame = true; SoundMain.checkSoundMain = true;
		Time.timeScale = 1;
		Random.InitState(7);
		if (scene == 1) Engine.LoadScene(1);
		Wait(0.02f);
	}

	/// <summary>Starts level N from the level select, as the player does.</summary>
	public static void Level(int n, string save = "")
	{
		Start(1, save);
		Run("Manager.MenuPlay");
		Run("Manager.ClickLevel_" + n.ToString("00"));
		Wait(0.04f);
	}

	public static void Run(string line) => Assert.Equal("", Host.Run(line));
	public static void Wait(float seconds) => Host.Wait(seconds);
	public static GameObject Obj(string name) => Engine.Objects.Last(g => g.name == name);
	public static string Text(string name) => Obj(name).GetComponent<Text>().text;
	public static bool Shown(string name) => Obj(name).activeInHierarchy;
	public static ManagerAll M => ManagerAll.manager;
	public static Player Hero => Player.playController;
	/// <summary>The kill count reaches n: does the next frame show the win?</summary>
	public static bool WinsAt(int kills)
	{
		Hero.CheckLevel = kills;
		Wait(0.04f);
		return Shown("GameWin");
	}
	public static float Hp { get => M.HpPlayer.fillAmount; set => M.HpPlayer.fillAmount = value; }
	public static string Clip => SoundGame.soundGame.GetComponent<AudioSource>().clip?.name;

	/// <summary>A prefab of the scene's spawner (or its drops) brought in at x, as SpawmDich does.</summary>
	public static GameObject Spawn(GameObject prefab, float x)
		=> Object.Instantiate(prefab, new Vector3(x, 0, 0), Quaternion.identity);
	public static GameObject Enemy(int kind, float x) => Spawn(Obj("SpawmDich").GetComponent<SpawmDich>().Enimy[kind], x);
	public static GameObject Boss(int index, float x) => Spawn(Obj("SpawmDich").GetComponent<SpawmDich>().Boss[index], x);
	public static GameObject[] Live(string name) => Engine.Objects.Where(g => g.name == name).ToArray();
}

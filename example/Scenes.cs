// The host's scene files: builds the game's two scenes from its real classes, with the fields
// wired as their names and comments say. Sprites and clips are named placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public const int GroundLayer = 8;

	public static void Register()
	{
		Engine.RegisterScene(0, Intro);
		Engine.RegisterScene(1, Game);
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.SetActive(active);
		return go;
	}
	static Sprite S(string name) => new Sprite(name);
	static Image Img(GameObject go, string sprite)
	{
		var img = go.AddComponent<Image>();
		img.sprite = sprite == null ? null : S(sprite);
		return img;
	}
	static Text Txt(GameObject go, string text = "")
	{
		var t = go.AddComponent<Text>();
		t.text = text;
		return t;
	}
	static T Box<T>(GameObject go, float w, float h, bool trigger) where T : Collider2D, new()
	{
		var c = go.AddComponent<T>();
		c.isTrigger = trigger;
		if (c is BoxCollider2D b) b.size = new Vector2(w, h);
		if (c is CircleCollider2D r) r.radius = w;
		return c;
	}
	static Camera MainCamera()
	{
		var cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		return cam.AddComponent<Camera>();
	}

	static void Intro()
	{
		var cam = MainCamera();
		var slide = Obj("MotaGame");
		var sr = slide.AddComponent<SpriteRenderer>();
		var mota = slide.AddComponent<MotaGame>();
		mota.ArrSprite = new[] { S("slide 1"), S("slide 2"), S("slide 3") };
		sr.sprite = mota.ArrSprite[0];
		mota.Speed = 0.3f;
		mota.cm = cam;
		mota.Loadding = Obj("Loadding");
		Txt(mota.Loadding, "Loading...");
	}

	static void Game()
	{
		var cam = MainCamera();

		var soundGame = Obj("SoundGame");
		soundGame.AddComponent<AudioSource>();
		soundGame.AddComponent<SoundGame>().auclip = new[] { "an coin", "game win", "game over", "buy shop", "click button",
			"choose item", "back", "an hp", "dam", "dam skill", "da", "da skill", "phong thu", "dam ninja" }
			.Select(n => new AudioClip(n)).ToArray();
		var soundMain = Obj("SoundMain");
		var music = soundMain.AddComponent<AudioSource>();
		music.clip = new AudioClip("music");
		soundMain.AddComponent<SoundMain>().audioMain = music;

		var manager = Obj("Manager").AddComponent<ManagerAll>();

		// The hero.
		var hero = Obj("Player");
		hero.tag = "Player";
		var player = hero.AddComponent<Player>();
		player.myaimation = hero.AddComponent<SkeletonAnimation>();
		player.myaimation.AnimationName = "dungim";
		hero.AddComponent<Rigidbody2D>();
		Box<CircleCollider2D>(hero, 0.3f, 0, false).offset = new Vector2(0, -0.7f);
		Box<BoxCollider2D>(hero, 1, 2, false);
		player.cm = cam;
		player.speed = 5;
		player.GroundCheck = Obj("GroundCheck", hero, true, 0, -1).transform;
		player.GroundCheckradius = 0.2f;
		player.whatIsground = 1 << GroundLayer;
		player.ChildrenObj = Obj("ChildrenObj", hero);
		player.damge = new[] { ("HitDam", "Dam"), ("HitDaThap", "Da Thap"), ("HitDaCao", "Da Cao"), ("HitPhongThu", "PhongThu") }
			.Select(h => Hitbox(hero, h.Item1, h.Item2)).ToArray();
		player.PraticDiePlayer = Obj("PraticDiePlayer", player.ChildrenObj, false);
		player.PraticDiePlayer.AddComponent<ParticleSystem>();
		player.PraticDiePlayer.AddComponent<CFX_ShurikenThreadFix>();
		Obj("DieSparks", player.PraticDiePlayer).AddComponent<ParticleSystem>();

		var ground = Obj("Ground", null, true, 0, -1.5f);
		ground.tag = "Ground";
		ground.layer = GroundLayer;
		Box<BoxCollider2D>(ground, 60, 1, false);

		// Screens.
		var canvas = Obj("Canvas");
		var game = manager.game = Obj("game", canvas, false);
		var menu = Obj("Panel Menu", canvas);
		Img(menu, "menu");
		menu.AddComponent<MenuGameControll>().GameControll = game;
		var pause = Obj("Panel Pause", canvas, false);
		Img(pause, "pause");
		var levels = Obj("Panel Level", canvas, false);
		Img(levels, "level select");
		var shop = Obj("Panel Shop", canvas, false);
		Img(shop, "shop");
		var over = Obj("Panel GameOver", canvas, false);
		Img(over, "game over");
		manager.Panel = new[] { menu, pause, levels, shop, over };
		manager.LockLevel = new GameObject[30];
		for (int i = 0; i < 30; i++)
		{
			var button = Obj("Level " + (i + 1).ToString("00"), levels);
			Txt(button, (i + 1).ToString("00"));
			manager.LockLevel[i] = Obj("Lock " + (i + 1).ToString("00"), button);
			Img(manager.LockLevel[i], "lock");
		}

		manager.GameWin = player.GameWin = Obj("GameWin", canvas, false);
		Img(manager.GameWin, "win");
		manager.PanelExit = Obj("PanelExit", canvas, false);
		Img(manager.PanelExit, "exit");
		manager.Gamesetting = Obj("Setting", canvas, false);
		Img(manager.Gamesetting, "setting");
		var setting = manager.Gamesetting.AddComponent<GameSetting>();
		setting.PanelSetting = manager.Gamesetting;
		setting.sound = manager.sound = Img(Obj("Sound", manager.Gamesetting), "sound on");
		setting.soundmain = manager.soundMain = Img(Obj("Music", manager.Gamesetting), "music on");

		// Shop.
		manager.Trade = Img(Obj("Trade", shop), null);
		manager.imgTrade = new[] { S("item hp"), S("item defense"), S("item strength"), S("item power skill") };
		manager.txtTrade = Txt(Obj("TradeText", shop));
		manager.txtCoinTrade = Txt(Obj("TradeCoin", shop));
		manager.ButtonTrade = Obj("ButtonTrade", shop);
		Img(manager.ButtonTrade, "buy");
		manager.ImgCoin = Obj("ImgCoin", shop);
		Img(manager.ImgCoin, "coin");
		manager.chuatextfail = Obj("chuatextfail", shop, false);
		manager.Textfail = Txt(manager.chuatextfail);

		// HUD.
		var hp = Img(Obj("HpPlayer", game), "hp green");
		manager.HpPlayer = manager.MauPlayer = player.HpPlayer = hp;
		manager.spritehp = new[] { hp.sprite, S("hp yellow"), S("hp red") };
		manager.Point = new[] { Txt(Obj("HpText", game)), Txt(Obj("Attack", game)), Txt(Obj("Defense", game)), Txt(Obj("Kills", game)),
			Txt(Obj("Coins", game)), Txt(Obj("ShopCoins", shop)), Txt(Obj("Level", game)), Txt(Obj("TopLevel", levels)) };
		manager.AnHp = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			manager.AnHp[i] = Obj("AnHp " + (i + 1), game);
			Img(manager.AnHp[i], "potion");
		}
		manager.addhp = 1;
		manager.HpBoss = Obj("BossBar", game);
		var bossBar = manager.HpBoss.AddComponent<HpBoss>();
		Img(manager.HpBoss, "boss frame 1");
		bossBar.sprHp = new[] { S("boss frame 1"), S("boss frame 2"), S("boss frame 3"), S("boss frame 4"), S("boss frame 5") };
		bossBar.HpDich = manager.MauBoss = Img(Obj("MauBoss", manager.HpBoss), "boss hp green");
		bossBar.arrhp = new[] { bossBar.HpDich.sprite, S("boss hp yellow"), S("boss hp red") };
		bossBar.txt = Txt(Obj("BossLevel", manager.HpBoss));
		player.PotisionCoin = Obj("PotisionCoin", game);
		player.PotisionCoin.transform.position = new Vector3(1180, 760, 10);
		player.PotisionHp = Obj("PotisionHp", game);
		player.PotisionHp.transform.position = new Vector3(100, 760, 10);

		// On-screen buttons.
		var controls = Obj("Controls");
		var buttons = controls.AddComponent<ButtonEvent>();
		buttons.hpplayer = hp;
		buttons.ZoomImg = new[] { "ButtonLeft", "ButtonRight", "ButtonUp", "ButtonDa", "ButtonDam", "ButtonPhongThu" }.Select(n =>
		{
			var b = Obj(n, controls);
			Img(b, n.Substring(6).ToLower());
			b.AddComponent<ScaleButton>();
			return b;
		}).ToArray();

		// Spawner and prefabs (inactive roots: assets that never run themselves).
		var spawner = Obj("SpawmDich", null, true, -27, 0);
		var spawn = spawner.AddComponent<SpawmDich>();
		manager.SpawmEnimy = spawner;
		manager.GameWin.AddComponent<WinGame>().SpawmEnimy = spawner;

		var coin = Obj("Coin", null, false);
		Drop(coin, "coin");
		coin.AddComponent<CFX_AutodestructWhenNoChildren>();
		var glow = Obj("Glow", coin);
		glow.AddComponent<ParticleSystem>();
		glow.AddComponent<CFX_AutoDestructShuriken>();
		var hpItem = Obj("HpItem", null, false);
		Drop(hpItem, "hp item");

		var phi = Projectile("Phi");
		phi.hieuung = Obj("hieuung", phi.gameObject, false);
		phi.hieuung.AddComponent<ParticleSystem>();
		phi.hieuung.AddComponent<CFX_Demo_RandomDir>();
		phi.gameObject.AddComponent<AudioSource>().clip = new AudioClip("phi");
		phi.gameObject.AddComponent<ControllSoundSkill>();
		var kunai = Projectile("Kunai");

		spawn.Enimy = new[] { ("Dog", "DogAttack"), ("DanChoi", "DanChoiDam"), ("Do Vat", "DamgeDovat"), ("Nv Nghien", "DamgeNvNghien"), ("Ninja", null) }
			.Select(e => Enemy(e.Item1, e.Item2, coin, hpItem)).ToArray();
		spawn.Enimy[4].GetComponent<ControllerDich>().AttackChil.AddComponent<DamgeNinja>().Damge = new[] { phi.gameObject, kunai.gameObject };
		spawn.Boss = manager.Boss = new[] { 3, 5, 10, 15, 30 }.Select(Boss).ToArray();
	}

	static GameObject Hitbox(GameObject hero, string name, string tag)
	{
		// Hitboxes sit high in front of the hero, enemy attacks low: they reach the other's body, not each
		// other. The guard sits in the middle, where the ninja's projectiles fly.
		var hit = Obj(name, hero, false, 1.2f, tag == "PhongThu" ? 0.05f : 0.65f);
		hit.tag = tag;
		hit.AddComponent<SpriteRenderer>();
		hit.AddComponent<Animator>();
		Box<BoxCollider2D>(hit, 1.2f, 0.6f, true);
		var skill = hit.AddComponent<ControllSkillPlayer>();
		skill.Effects = Obj("Effects", hit);
		skill.Effects.AddComponent<ParticleSystem>();
		return hit;
	}

	static void Drop(GameObject item, string sprite)
	{
		item.tag = "vatpham";
		item.AddComponent<SpriteRenderer>().sprite = S(sprite);
		Box<CircleCollider2D>(item, 0.3f, 0, true);
	}

	static SkillNinja Projectile(string name)
	{
		var go = Obj(name, null, false);
		go.tag = "DamgeNinja";
		go.AddComponent<SpriteRenderer>().sprite = S(name.ToLower());
		var skill = go.AddComponent<SkillNinja>();
		skill.box = Box<BoxCollider2D>(go, 0.5f, 0.5f, true);
		skill.damskill = 0.025f;
		return skill;
	}

	static GameObject Body(string name, float w, float h)
	{
		var go = Obj(name, null, false);
		go.tag = name;
		go.AddComponent<SpriteRenderer>().sprite = S(name.ToLower());
		go.AddComponent<Animator>();
		go.AddComponent<Rigidbody2D>();
		Box<BoxCollider2D>(go, w, h, false);
		return go;
	}

	static GameObject Enemy(string name, string attackTag, GameObject coin, GameObject hpItem)
	{
		var go = Body(name, 1.2f, 1.5f);
		var enemy = go.AddComponent<ControllerDich>();
		enemy.SpeedMoveDich = 2;
		enemy.CanvasHp = Obj("CanvasHp", go, true, 0, 1.2f);
		var bar = enemy.CanvasHp.AddComponent<HpDich>();
		bar.HpXanh = enemy.Hp = Img(Obj("HpXanh", enemy.CanvasHp), "enemy hp green");
		bar.hp = new[] { enemy.Hp.sprite, S("enemy hp yellow"), S("enemy hp red") };
		// Non-ninja enemies face left at rotation 0, the ninja at 190: the attack sits on the hero's side.
		enemy.AttackChil = attackTag == null ? Obj("AttackChil", go, false, 1, 0) : Obj("AttackChil", go, false, -1.2f, -0.6f);
		if (attackTag != null)
		{
			enemy.AttackChil.tag = attackTag;
			Box<BoxCollider2D>(enemy.AttackChil, 1.6f, 0.6f, true);
		}
		enemy.vtCoin = coin;
		enemy.vtHp = hpItem;
		return go;
	}

	static GameObject Boss(int level)
	{
		// Boss Level15 stops 3.5 units away: its wider body is still within the hero's reach.
		var go = Body("Boss Level" + level, level == 15 ? 3.6f : 2, 3);
		var boss = go.AddComponent<ControllBoss>();
		boss.SpeedMoveDich = 2;
		// Boss Level10 faces the other way and attacks from afar (within 6 units).
		boss.AttackChil = Obj("AttackChil", go, false, level == 10 ? 4.5f : -2, -0.6f);
		boss.AttackChil.tag = "DanChoiSkill";
		Box<BoxCollider2D>(boss.AttackChil, level == 10 ? 9 : 3, 0.6f, true);
		boss.vonglua = Obj("vonglua", go);
		boss.vonglua.AddComponent<ParticleSystem>();
		if (level == 3)
		{
			boss.vonglua.AddComponent<CFX2_AutoRotate>();
			var spark = Obj("Spark", boss.vonglua, true, 1, 0);
			spark.AddComponent<ParticleSystem>();
			spark.AddComponent<CFX_Demo_RotateCamera>().rotationCenter = boss.vonglua.transform;
		}
		boss.DieBoss = Obj("DieBoss", go, false);
		boss.DieBoss.AddComponent<ParticleSystem>();
		return go;
	}
}

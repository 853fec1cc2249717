/*
 * Builds each scene by name when the engine loads it: Build dispatches to Menu, ResetScene or
 * Level, which create objects with Go and wire the game's behaviours through their public fields.
 * Menu makes one root panel per screen, all hidden but MainMenu, with buttons that point at the
 * panels they show and hide. Level lays out a player, an enemy, traps, two cannons, a camera and a
 * lift. Build runs only as Application.loader inside Engine.Load, where notes are off, so nothing
 * it creates or hides shows up in a report.
 */
using System.Linq;
using UnityEngine;

// The scenes that Unity would load from the build settings, built and wired as its inspector would.
public static partial class Game
{
	/// <summary>
	/// Index 0 is Menu, indexes 1 to 20 are Level1 to Level20 and 21 is Reset, so a level's
	/// loadedLevel equals its number.
	/// </summary>
	public static readonly string[] Levels = new[] { "Menu" }.Concat(Enumerable.Range(1, 20).Select(n => "Level" + n)).Concat(new[] { "Reset" }).ToArray();

	/// <summary>
	/// Never reset, so each button made since the program began takes the next 40-pixel row; at 30
	/// pixels high no two insets overlap, and a tap at one centre hits only that button.
	/// </summary>
	static int buttons;

	static void Build(string level)
	{
		if (level == "Menu") Menu();
		else if (level == "Reset") ResetScene();
		else Level(int.Parse(level.Substring(5)));
	}

	static GameObject Go(string name, GameObject parent = null, bool hidden = false)
	{
		var g = new GameObject(name) { active = !hidden };
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static T Button<T>(string name, GameObject parent) where T : Component, new()
	{
		var g = Go(name, parent);
		g.AddComponent<GUITexture>().pixelInset = new Rect(0, 40 * buttons++, 100, 30);
		return g.AddComponent<T>();
	}

	static void Menu()
	{
		var mainMenu = Go("MainMenu");
		var levels = Go("Levels", null, true);
		var factory = Go("Factory", null, true);
		var forest = Go("Forest", null, true);
		var basement = Go("Basement", null, true);
		var outside = Go("Outside", null, true);
		var loading = Go("Loading", null, true);
		// Every level button gets all six panels and the Loading image, whatever area it sits in.
		GameObject Loader(string name, GameObject parent, string level)
		{
			var l = Button<LoadLevel>(name, parent);
			l.LevelName = level;
			l.O1 = mainMenu; l.O2 = levels; l.O3 = factory; l.O4 = forest; l.O5 = basement; l.O6 = outside;
			l.LoadImage = loading;
			return l.gameObject;
		}

		var start = Button<StartGame>("StartGame", mainMenu);
		start.MainMenu = mainMenu; start.Levels = levels;
		Button<Exit>("Quit", mainMenu);

		var back = Button<Back>("Back", levels);
		back.startGameOff = levels; back.mainMenuOn = mainMenu;
		var factorySelect = Button<FactorySelect>("FactoryButton", levels);
		factorySelect.Factory = factory; factorySelect.Levels = levels;
		var forestSelect = Button<ForestSelect>("ForestButton", levels);
		forestSelect.Forest = forest; forestSelect.Levels = levels;
		var basementSelect = Button<BasementSelect>("BasementButton", levels);
		basementSelect.Basement = basement; basementSelect.Levels = levels;
		var outsideSelect = Button<OutsideSelect>("OutsideButton", levels);
		outsideSelect.Outside = outside; outsideSelect.Level = levels;
		Loader("ResetSave", levels, "Reset");

		var factoryBack = Button<BackFactory>("FactoryBack", factory);
		factoryBack.Factory = factory; factoryBack.Levels = levels;
		var forestBack = Button<ForestBack>("ForestBack", forest);
		forestBack.Forest = forest; forestBack.levels = levels;
		var basementBack = Button<Backbasement>("BasementBack", basement);
		basementBack.Basement = basement; basementBack.Levels = levels;
		var outsideBack = Button<BackOutside>("OutsideBack", outside);
		outsideBack.Outside = outside; outsideBack.Levels = levels;

		Button<Level1>("Level1", factory);
		var list = Go("SaveList").AddComponent<Listsave>();
		var areas = new[] { factory, forest, basement, outside };
		// Levels 2 to 20 go five to an area by (n - 1) / 5: 2 to 5 join Level1 in Factory, 6 to 10
		// go to Forest, 11 to 15 to Basement, 16 to 20 to Outside. Each button lands in Listsave's
		// public field levelN through reflection, so a missing field makes GetField return null
		// and SetValue throw.
		for (int n = 2; n <= 20; n++)
			typeof(Listsave).GetField("level" + n).SetValue(list, Loader("Level" + n, areas[(n - 1) / 5], "Level" + n));
	}

	static void ResetScene()
	{
		Go("Wipe").AddComponent<DeletSavegame>();
		Go("BackKey").AddComponent<BackButton>();
	}

	/// <summary>
	/// A prefab is taken back out of Engine.objects, so Find never sees it and no frame starts its
	/// behaviours, yet Instantiate can still copy it. The Rigidbody lets a cannon hold the prefab
	/// by that component and get back the clone's own Rigidbody.
	/// </summary>
	static GameObject Prefab(string name)
	{
		var g = new GameObject(name);
		Engine.objects.Remove(g);
		g.AddComponent<Rigidbody>();
		return g;
	}

	static void Level(int n)
	{
		var player = Go("Player");
		player.tag = "Player";
		// Positions are set on each object directly, since a child's position does not follow its
		// parent here; the cannon sits half a unit ahead of the player by its own value.
		player.transform.position = new Vector3(0, 1, 0);
		player.AddComponent<CharacterController>();
		var robot = Go("Robot", player);
		var robotDead = Go("RobotDead", player, true);
		var cannon = Go("Cannon", player);
		cannon.transform.position = new Vector3(0, 1, 0.5f);
		cannon.AddComponent<AudioSource>();
		var bullet = Prefab("Bullet");
		bullet.tag = "Bullet";
		bullet.AddComponent<Bullet>();
		var canonPlayer = cannon.AddComponent<CanonPlayer>();
		canonPlayer.theBullet = bullet.rigidbody;
		canonPlayer.FireWep = new AudioClip { name = "FireWep" };

		var healthLight = Go("HealthLight");
		healthLight.AddComponent<Light>();
		var lights = healthLight.AddComponent<LightOnOffPlayer>();
		lights.LightRed = Go("RedLamp");
		lights.LightGreen = Go("GreenLamp");
		var health = player.AddComponent<PlayerHealth>();
		health.ai = 100; health.DamageRecive = 10;
		health.PlayerControler = player; health.Robot = robot; health.RobotDead = robotDead; health.LightMessage = healthLight;
		Button<PlayerFire>("Fire", null).Weapon = cannon;
		Button<GuiTochInteract>("Hurt", null).Player = player;

		var enemy = Go("Enemy");
		var enemyBody = Go("EnemyBody", enemy);
		enemyBody.tag = "Enemy";
		var pointA = Go("PointA");
		// The enemy patrols between x = -5 and x = 5 at z = 10, and the Enemy test expects its x
		// to stay in that range.
		pointA.transform.position = new Vector3(-5, 0, 10);
		var pointB = Go("PointB");
		pointB.transform.position = new Vector3(5, 0, 10);
		var move = enemy.AddComponent<EnemyMove>();
		move.dest = pointA.transform; move.org = pointB.transform; move.Enemy = enemy;
		var attack = enemyBody.AddComponent<EnemyAttack>();
		attack.Enemy = enemyBody; attack.EnemyDead = Go("EnemyDead", null, true);
		attack.EnemyHealth = 3; attack.EnemyDamage = 1; attack.DamageReciver = player; attack.MoveMotor = enemy;
		Go("EnemyHead", enemyBody).AddComponent<EnemyDamageReciver>().DamagePoint = enemyBody;

		var mine = Go("Mine");
		var explode = mine.AddComponent<MineExplode>();
		explode.mine = Go("MineBody", mine); explode.mineExplode = Go("Explosion", mine, true);
		explode.ParticleAdd = Go("Smoke", mine); explode.PlayerReciver = player;

		var enemyCannon = Go("EnemyCannon");
		enemyCannon.transform.position = new Vector3(0, 1, 20);
		// Twenty units down z and turned to face -z, back toward the player's start.
		enemyCannon.transform.forward = new Vector3(0, 0, -1);
		enemyCannon.AddComponent<AudioSource>();
		var enemyBullet = Prefab("EnemyBullet");
		enemyBullet.AddComponent<BulletEnemyDamage>().DamageReciver = player;
		enemyCannon.AddComponent<Canonenemy>().theBullet = enemyBullet.rigidbody;

		Go("HealthKey").AddComponent<KeyScriptHealth>().Player = player;
		Go("Pit").AddComponent<FallScript>().Player = player;
		var goal = Go("Goal").AddComponent<UnlockLvl2>();
		// The goal of level n writes the key for level n + 1: Level1 writes SavedLevel2, which the
		// Progress test reads back as 1.
		goal.SavedLevel = "SavedLevel" + (n + 1); goal.LoadLevel = "Menu";

		var camera = Go("Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<FollowTransform>().targetTransform = player.transform;
		camera.AddComponent<ObliqueNear>().plane = Go("Water").transform;

		var lift = Go("Lift").AddComponent<AddForce>();
		lift.hoverForce = 10;
		lift.Object1 = Go("Crate1"); lift.Object1.AddComponent<Rigidbody>();
		lift.Object2 = Go("Crate2"); lift.Object2.AddComponent<Rigidbody>();

		var siren = Go("Siren");
		siren.AddComponent<Light>();
		siren.AddComponent<LightOnOff>().Light1 = Go("SirenLamp");
		// Every level, like the Reset scene, has a BackKey, which the host's back line reaches
		// through the Escape key.
		Go("BackKey").AddComponent<BackButton>();
	}
}

/*
 * Plays whole sessions through the host and checks its text reports, which objects are live and
 * the fields of components after each line. Most tests begin with Level1, which restarts the
 * engine and taps through the menu into the first level. The helpers look objects up only among
 * live ones, so Get throws once its object is hidden or destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	static string Level1(params string[] lines)
	{
		Game.Start();
		return Game.Play(new[] { "tap StartGame", "tap FactoryButton", "tap Level1" }.Concat(lines).ToArray());
	}

	static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	static int PlayerAi { get { return Get<PlayerHealth>("Player").ai; } }
	static bool Live(string name) { return GameObject.Find(name) != null; }
	static int Clones() { return Engine.objects.Count(o => o.name.EndsWith("(Clone)")); }

	// Whether the host's report lists the object on its line for what happened to it.
	static bool Saw(string report, string what, string name)
	{
		// Matches whole space-separated names on a line such as "hidden: Level3 Level4", so Level2
		// does not match Level20.
		return report.Split('\n').Any(l => l.StartsWith(what + ": ") && l.Split(' ').Contains(name));
	}

	static void Near(Vector3 a, Vector3 b)
	{
		Assert.True(Vector3.Dot(a - b, a - b) < 1e-6, a + " != " + b);
	}

	static void AssertEnemyDead()
	{
		Assert.False(Live("EnemyBody"));
		Assert.True(Live("EnemyDead"));
		Assert.False(Get<EnemyMove>("Enemy").enabled);
	}

	[Fact]
	public void MainMenu()
	{
		Game.Start();
		// Showing and hiding happen in the same frame, so one report lists both under the Menu
		// line.
		Assert.Equal("Menu\nshown: Levels\nhidden: MainMenu", Game.Run("tap StartGame"));
		Assert.Equal("Menu\nshown: MainMenu\nhidden: Levels", Game.Run("tap Back"));
	}

	[Fact]
	public void Areas()
	{
		Game.Start();
		Game.Run("tap StartGame");
		foreach (var (button, panel, back) in new[] { ("FactoryButton", "Factory", "FactoryBack"), ("ForestButton", "Forest", "ForestBack"),
			("BasementButton", "Basement", "BasementBack"), ("OutsideButton", "Outside", "OutsideBack") })
		{
			Assert.Equal("Menu\nshown: " + panel + "\nhidden: Levels", Game.Run("tap " + button));
			Assert.Equal("Menu\nshown: Levels\nhidden: " + panel, Game.Run("tap " + back));
		}
	}

	[Fact]
	public void StartALevel()
	{
		Assert.StartsWith("Level1\n", Level1());
		Game.Play("touch Player Goal", "tap StartGame", "tap FactoryButton");
		// After the goal, the Level2 button shows Loading and hides Factory in Menu, then Level2
		// loads, so both scenes head a part of one report.
		Assert.StartsWith("Menu\nshown: Loading\nhidden: Factory\nLevel2\n", Game.Run("tap Level2"));
	}

	[Fact]
	public void Leave()
	{
		Level1("back");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.EndsWith("quit", Game.Run("tap Quit"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Progress()
	{
		// 18 names, Level3 to Level20, which stay hidden once Level1 is won while Level2 shows.
		var locked = string.Join(" ", Enumerable.Range(3, 18).Select(n => "Level" + n));
		Assert.EndsWith("Menu\nhidden: " + locked, Level1("touch Player Goal"));
		Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel2"));
		// ResetSave loads the Reset scene, which wipes the saves, and back then returns to Menu
		// with Level2 locked again.
		Assert.StartsWith("Menu\nshown: Loading\nhidden: Levels\nReset", Game.Play("tap StartGame", "tap ResetSave"));
		Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel2"));
		Assert.EndsWith("Menu\nhidden: Level2 " + locked, Game.Run("back"));
	}

	[Fact]
	public void Health()
	{
		Assert.EndsWith("labels: Health : 100", Level1());
		Assert.EndsWith("labels: Health : 90", Game.Run("tap Hurt"));
		var report = Game.Run("touch Player HealthKey");
		Assert.EndsWith("labels: Health : 100", report);
		Assert.True(Saw(report, "destroyed", "HealthKey"));
		Assert.False(Live("HealthKey"));
	}

	[Fact]
	public void Death()
	{
		Level1("touch Player Pit");
		Assert.False(Live("Robot"));
		Assert.True(Live("RobotDead"));
		Assert.False(Get<CharacterController>("Player").enabled);
		// The touch line ran 2 frames and this wait 190, 3.84 s in all, too early to respawn; the
		// next 10 frames reach 4.04 s and bring the robot back at full health.
		Game.Run("wait 3.8");
		Assert.False(Live("Robot"));
		Assert.EndsWith("labels: Health : 100", Game.Run("wait 0.2"));
		Assert.True(Live("Robot"));
		Assert.False(Live("RobotDead"));
	}

	[Fact]
	public void Lights()
	{
		var report = Level1("wait 0.1");
		// Within 0.1 s the green lamp and the siren lamp each blink on and off, while the red lamp
		// stays off at full health.
		Assert.True(Saw(report, "shown", "GreenLamp") && Saw(report, "hidden", "GreenLamp") && !Saw(report, "shown", "RedLamp"));
		Assert.True(Saw(report, "shown", "SirenLamp") && Saw(report, "hidden", "SirenLamp"));
		Assert.Equal(Color.green, Get<Light>("HealthLight").color);
		// Five hits leave 50 health and the green lamp still blinking; the sixth, down to 40,
		// switches to red.
		Game.Play(Enumerable.Repeat("tap Hurt", 5).ToArray());
		report = Game.Run("wait 0.1");
		Assert.True(Saw(report, "shown", "GreenLamp") && !Saw(report, "shown", "RedLamp"));
		Game.Run("tap Hurt");
		report = Game.Run("wait 0.1");
		Assert.True(Saw(report, "shown", "RedLamp") && Saw(report, "hidden", "RedLamp") && !Saw(report, "shown", "GreenLamp"));
		Assert.Equal(Color.red, Get<Light>("HealthLight").color);
	}

	[Fact]
	public void Shooting()
	{
		var report = Level1("tap Fire");
		Assert.True(Saw(report, "created", "Bullet(Clone)"));
		Assert.Contains("sounds: FireWep", report);
		var cannon = GameObject.Find("Cannon").transform;
		Near(cannon.position, GameObject.Find("Bullet(Clone)").transform.position);
		// The bullet starts at the cannon and moves at 20 units a second along the cannon's
		// forward.
		Near(cannon.forward * 20, GameObject.Find("Bullet(Clone)").rigidbody.velocity);
		Assert.DoesNotContain("created", Game.Run("tap Fire"));
		// Tap plus wait makes 97 frames with the bullet alive; 5 more, 2.04 s in all, destroy it.
		Assert.DoesNotContain("destroyed", Game.Run("wait 1.9"));
		Assert.True(Saw(Game.Run("wait 0.1"), "destroyed", "Bullet(Clone)"));
		Game.Run("tap Fire");
		Assert.DoesNotContain("destroyed", Game.Run("touch Bullet(Clone) Crate1"));
		Assert.True(Saw(Game.Run("touch Bullet(Clone) EnemyBody"), "destroyed", "Bullet(Clone)"));
	}

	[Fact]
	public void EnemyCannon()
	{
		Level1();
		// The first enemy shot comes between 97 and 102 frames into the level; a hit costs 10, and
		// a shot that misses is destroyed within 2 s without damage.
		Assert.DoesNotContain("EnemyBullet", Game.Run("wait 1.9"));
		Assert.True(Saw(Game.Run("wait 0.1"), "created", "EnemyBullet(Clone)"));
		Assert.True(Saw(Game.Run("touch EnemyBullet(Clone) Player"), "destroyed", "EnemyBullet(Clone)"));
		Assert.Equal(90, PlayerAi);
		Assert.True(Saw(Game.Run("wait 4"), "created", "EnemyBullet(Clone)"));
		Assert.True(Saw(Game.Run("wait 2"), "destroyed", "EnemyBullet(Clone)"));
		Assert.Equal(90, PlayerAi);
	}

	[Fact]
	public void Enemy()
	{
		Level1();
		var enemy = GameObject.Find("Enemy").transform;
		var before = enemy.position;
		Game.Run("wait 0.1");
		Assert.NotEqual(before.x, enemy.position.x);
		Assert.InRange(enemy.position.x, -5, 5);
		for (int shot = 0; shot < 3; shot++)
		{
			Assert.True(Live("EnemyBody"));
			// Each round waits 0.5 s so the cannon can fire again; three hits of EnemyDamage 1 use
			// up EnemyHealth 3.
			Game.Play("tap Fire", "touch Bullet(Clone) EnemyBody", "wait 0.5");
		}
		AssertEnemyDead();
		before = enemy.position;
		Game.Run("wait 0.1");
		Assert.Equal(before, enemy.position);
	}

	[Fact]
	public void EnemyDiesWhenDamagePassesZero()
	{
		Level1();
		// With damage 2, health goes 3, 1, -1, so the enemy dies on the hit that takes it past
		// zero.
		Get<EnemyAttack>("EnemyBody").EnemyDamage = 2;
		Game.Play("tap Fire", "touch Bullet(Clone) EnemyBody", "wait 0.5", "tap Fire", "touch Bullet(Clone) EnemyBody");
		AssertEnemyDead();
	}

	[Fact]
	public void PlayerContactKillsEnemy()
	{
		Level1("touch Player EnemyBody");
		AssertEnemyDead();
		Assert.Equal(90, PlayerAi);
		// Level1 restarts the engine; touching the head instead kills the enemy without costing
		// the player health.
		Level1("touch Player EnemyHead");
		AssertEnemyDead();
		Assert.Equal(100, PlayerAi);
	}

	[Fact]
	public void Mines()
	{
		var report = Level1("touch Player Mine");
		// The blast is immediate, but the 50 damage lands 0.5 s later as the smoke hides, and the
		// Mine object goes between 9.9 and 10 s after that.
		Assert.True(Saw(report, "hidden", "MineBody") && Saw(report, "shown", "Explosion"));
		Assert.Equal(100, PlayerAi);
		Assert.True(Saw(Game.Run("wait 0.5"), "hidden", "Smoke"));
		Assert.Equal(50, PlayerAi);
		Assert.False(Saw(Game.Run("wait 9.9"), "destroyed", "Mine"));
		Assert.True(Saw(Game.Run("wait 0.1"), "destroyed", "Mine"));
	}

	[Fact]
	public void MineShotByBulletHurtsNobodyAndExplodesOnce()
	{
		Level1("tap Fire", "touch Bullet(Clone) Mine", "wait 0.5");
		Assert.False(Live("MineBody") || Live("Smoke"));
		Assert.True(Live("Explosion"));
		Game.Play("touch Player Mine", "wait 0.5");
		Assert.Equal(100, PlayerAi);
	}

	[Fact]
	public void Camera()
	{
		Level1();
		var player = GameObject.Find("Player").transform;
		var camera = Get<Camera>("Camera");
		player.position = new Vector3(2, 3, 4);
		player.forward = new Vector3(1, 0, 0);
		Get<FollowTransform>("Camera").faceForward = true;
		Game.Run("wait 0.02");
		Near(player.position, camera.transform.position);
		Near(player.forward, camera.transform.forward);
		// (7, 0, 4) lies 5 units ahead of the player at height 0, where the Water object sits, and
		// is expected to project to depth -1, on the near clip plane.
		var p = camera.worldToCameraMatrix.MultiplyPoint(new Vector3(7, 0, 4));
		var clip = camera.projectionMatrix * new Vector4(p.x, p.y, p.z, 1);
		Assert.Equal(-1, clip.z / clip.w, 3);
	}

	[Fact]
	public void Lift()
	{
		Level1();
		Rigidbody a = Get<Rigidbody>("Crate1"), b = Get<Rigidbody>("Crate2");
		Assert.True(a.velocity.y > 0);
		Near(a.velocity, b.velocity);
		Assert.NotEqual(0, a.angularVelocity.x);
		Near(a.angularVelocity, -b.angularVelocity);
	}

	[Fact]
	public void ButtonIgnoresHeldAndMissedTouchesAndHiddenState()
	{
		Game.Start();
		var r = Get<GUITexture>("StartGame").pixelInset;
		// A held touch inside the button and a new touch one pixel left of it must both miss.
		Input.touches.Add(new Touch { phase = TouchPhase.Moved, position = new Vector2(r.x + 1, r.y + 1) });
		Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(r.x - 1, r.y + 1) });
		Engine.Frame();
		Assert.True(Live("MainMenu"));
		StartGame.ShowGUI = false;
		Game.Run("tap StartGame");
		Assert.True(Live("MainMenu"));
		Assert.False(Get<GUITexture>("StartGame").enabled);
	}

	[Fact]
	public void CannonsRestHalfASecondAfterAShot()
	{
		Level1();
		foreach (var name in new[] { "Cannon", "EnemyCannon" })
		{
			var cannon = GameObject.Find(name);
			int shots = Clones();
			cannon.SendMessage("LaunchProjectile");
			// 0.48 s is 24 frames, still resting; the 25th frame, 0.5 s after the shot, lets the
			// cannon fire again.
			Game.Run("wait 0.48");
			cannon.SendMessage("LaunchProjectile");
			Assert.Equal(shots + 1, Clones());
			Game.Run("wait 0.02");
			cannon.SendMessage("LaunchProjectile");
			Assert.Equal(shots + 2, Clones());
		}
	}

	[Fact]
	public void PlayerHealthTakesEnemyShotsAndTraps()
	{
		Level1();
		// Made outside scene building, so it is live and reported; its BulletEnemy tag makes the
		// touch cost the player 10.
		new GameObject("Shot") { tag = "BulletEnemy" };
		Game.Run("touch Player Shot");
		Assert.Equal(90, PlayerAi);
		GameObject.Find("Player").SendMessage("DamageTrap");
		Game.Run("wait 0.02");
		Assert.Equal(0, PlayerAi);
		Assert.False(Live("Robot"));
	}
}

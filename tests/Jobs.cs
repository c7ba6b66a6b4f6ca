/*
 * xUnit checks that drive the example scene through Scene.Build and Scene.Play and then read
 * object state back from the static Engine.objects list. Every test calls Scene.Build first, so it
 * starts from a freshly built object list. The helpers pick out active zombies by tag, bullet
 * copies by their clone name, and the player's PlayerGet through GameObject.Find.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Jobs {
	static GameObject[] Zombies() => Engine.objects.Where(g => g.activeSelf && g.tag == "Zombie").ToArray();
	static GameObject[] Bullets() => Engine.objects.Where(g => g.name == "MP5_Bullet(Clone)").ToArray();
	static PlayerGet Player() => GameObject.Find("FPSController").GetComponent<PlayerGet>();

	[Fact]
	public void Spawn() {
		Scene.Build();
		Scene.Play("");
		var points = Enumerable.Range(1, 5).Select(i => GameObject.Find("renascence" + i).transform.position);
		Assert.Equal(points, Zombies().Select(z => z.transform.position));
	}

	[Fact]
	public void Pickup() {
		Scene.Build();
		// 120 frames at 0.02 s each is 2.4 s of game time without touching the model.
		Scene.Play("wait 120");
		Assert.Equal(WeaponState.Head, Player().weaponState);
		Scene.Play("move 3 0");
		Assert.Equal(WeaponState.MP5, Player().weaponState);
		Assert.True(Player().MP5.activeSelf);
		Assert.Null(GameObject.Find("MP5model"));
	}

	[Fact]
	public void Shoot() {
		Scene.Build();
		Scene.Play("fire");
		Assert.Empty(Bullets());
		Scene.Play("move 3 0");
		Scene.Play("fire");
		Assert.Single(Bullets());
	}

	[Fact]
	public void BulletFlight() {
		Scene.Build();
		Scene.Play("move 3 0");
		var zombies = Zombies();
		foreach (var z in zombies) z.SetActive(false);
		Scene.Play("fire");
		Scene.Play("wait 10");
		// Ten frames after a shot from (3, 0, 0), the bullet is expected one unit further along z.
		Assert.Equal("(3.00, 0.00, 1.00)", Bullets()[0].transform.position.ToString());
		Scene.Play("wait 240");
		// The copy is expected to still exist 251 frames after the shot and to be gone by frame
		// 261.
		Assert.Single(Bullets());
		Scene.Play("wait 10");
		Assert.Empty(Bullets());
		var health = zombies[0].GetComponent<healthy>();
		health.time = 30;
		zombies[0].SetActive(true);
		zombies[0].transform.position = new Vector3(3, 0, 3);
		Scene.Play("fire");
		Scene.Play("wait 10");
		Assert.Empty(Bullets());
		Assert.InRange(health.hp, 81, 100);
		Assert.True(health.time < 20);
	}

	[Fact]
	public void Aim() {
		Scene.Build();
		Scene.Play("move 3 0");
		Scene.Play("look 5");
		Assert.Equal("(-0.09, 1.00, 0.00)", (Player().MP5.transform.rotation * new Vector3(0, 1, 0)).ToString());
	}

	[Fact]
	public void Chase() {
		Scene.Build();
		Scene.Play("");
		Player().transform.position = new Vector3(3, 5, 4);
		Scene.Play("");
		var z = Zombies();
		// From the spawn points (0, 0, 20) and (-12, 0, 20), one frame moves z[2] about 0.2 units
		// and z[0] about 0.1 toward the player's x and z, and y stays at 0.
		Assert.Equal("(0.04, 0.00, 19.80)", z[2].transform.position.ToString());
		Assert.Equal("(-11.93, 0.00, 19.93)", z[0].transform.position.ToString());
	}

	[Fact]
	public void Health() {
		Scene.Build();
		Scene.Play("");
		var zombie = Zombies()[0];
		var health = zombie.GetComponent<healthy>();
		var chase = zombie.GetComponent<collider>();
		health.hp = 50;
		// 161 frames is 3.22 s. hp is expected to stay at 50 through them and to rise by one on
		// the next frame.
		Scene.Play("wait 161");
		Assert.Equal(50, health.hp);
		Scene.Play("");
		Assert.Equal(51, health.hp);
		health.hp = 10;
		Scene.Play("");
		// hp 10 is expected to give Speed 15, and hp 90 gives Speed 10.
		Assert.Equal(15f, chase.Speed);
		health.hp = 90;
		Scene.Play("");
		Assert.Equal(10f, chase.Speed);
		health.hp = -5;
		Scene.Play("");
		Assert.DoesNotContain(zombie, Zombies());
	}

	[Fact]
	public void Walk() {
		Scene.Build();
		Scene.Play("");
		var animation = Zombies()[0].GetComponent<Animation>();
		// The clip is expected to hold each of these names for 8 frames in turn, then show walk1
		// again after 2 more frames.
		foreach (var clip in new[] { "walk1", "stand", "walk2", "stand" })
			for (int i = 0; i < 8; i++) {
				Scene.Play("");
				Assert.Equal(clip, animation.clip.name);
			}
		Scene.Play("wait 2");
		Assert.Equal("walk1", animation.clip.name);
	}
}

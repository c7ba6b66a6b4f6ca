// The host's part: the scene Unity would load, and its frames.
using System;
using System.Linq;
using UnityEngine;

public static class Scene {
	/// <summary>
	/// Build sets this and Play and Main read it, so Build must run before either; Play's move
	/// command and Main's report both go through it.
	/// </summary>
	static PlayerGet get;

	public static void Build() {
		// Each GameObject constructor adds itself to this list, so clearing it first leaves only
		// the objects built below.
		Engine.objects.Clear();
		var player = new GameObject("FPSController");
		player.AddComponent<Collider>();
		get = player.AddComponent<PlayerGet>();
		get.MP5 = new GameObject("MP5");
		get.MP5.AddComponent<GunRotation>();
		get.MP5.SetActive(false);
		get.FirePosition = player.transform;
		// Engine.Step skips inactive objects, so this template is never updated or collided;
		// Instantiate names its copies MP5_Bullet(Clone), the name Main counts.
		var bullet = get.MP5_Bullet = new GameObject("MP5_Bullet");
		bullet.AddComponent<Collider>();
		bullet.AddComponent<Bullet>();
		bullet.SetActive(false);
		// This model sits at (3, 0, 0), where the command "move 3 0" puts the player, so the two
		// colliders come within the engine's one-unit touch distance.
		new GameObject("MP5model") { tag = "MP5model" }.AddComponent<Collider>().transform.position = new Vector3(3, 0, 0);
		var zombie = new GameObject("Zombie") { tag = "Zombie" };
		zombie.AddComponent<Collider>();
		zombie.AddComponent<Rigidbody>();
		zombie.AddComponent<Animation>();
		zombie.AddComponent<collider>();
		zombie.AddComponent<healthy>();
		var walk = zombie.AddComponent<walk>();
		walk.walk1 = new AnimationClip { name = "walk1" };
		walk.walk2 = new AnimationClip { name = "walk2" };
		walk.stand = new AnimationClip { name = "stand" };
		zombie.SetActive(false);
		// Spawn points: i from 1 to 5 gives x = -12, -6, 0, 6 and 12, all at z = 20.
		for (int i = 1; i <= 5; i++)
			new GameObject("renascence" + i).transform.position = new Vector3(6 * i - 18, 0, 20);
		new GameObject("renascence").AddComponent<renascence>().chongsheng = zombie;
	}

	/// <summary>
	/// Engine.Step clears the input after each frame, so a fire or look lasts one frame. "wait n"
	/// runs n frames and "wait 0" runs none. Any other line, an empty one included, runs one frame.
	/// A command without its numbers throws.
	/// </summary>
	public static void Play(string line) {
		var word = line.Split(' ');
		int frames = 1;
		switch (word[0]) {
			case "fire": Input.buttons.Add(0); break;
			case "look": Input.axes["Mouse Y"] = float.Parse(word[1]); break;
			case "move": get.transform.position = new Vector3(float.Parse(word[1]), 0, float.Parse(word[2])); break;
			case "wait": frames = int.Parse(word[1]); break;
		}
		for (int i = 0; i < frames; i++) Engine.Step();
	}

	public static void Main() {
		Build();
		for (string line; (line = Console.ReadLine()) != null;) {
			Play(line);
			var up = get.MP5.transform.rotation * new Vector3(0, 1, 0);
			Console.WriteLine($"t={Time.time:F2} {get.weaponState} up={up} bullets={Engine.objects.Count(g => g.name == "MP5_Bullet(Clone)")}");
			foreach (var z in Engine.objects.Where(g => g.activeSelf && g.tag == "Zombie"))
				Console.WriteLine($"  zombie {z.transform.position} hp={z.GetComponent<healthy>().hp} Speed={z.GetComponent<collider>().Speed} {z.GetComponent<Animation>().clip?.name}");
		}
	}
}

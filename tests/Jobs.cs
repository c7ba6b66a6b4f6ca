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
		var points = Enumerable.Range(1, 5).Select(i => GameObject.Find("renascence" + i).transform.position.ToString());
		Assert.Equal(points, Zombies().Select(z => z.transform.position.ToString()));
	}
}

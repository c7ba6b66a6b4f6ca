/*
 * Tracks hp. Damage lowers it and restarts regeneration later; low or high hp sends angry or
 * peace, and zero destroys the object.
 */
using UnityEngine;

/*
 * healthy的脚本
 * 挂载在Zombie*上
 */
public class healthy : MonoBehaviour {
	//时间
	public float time;
	//hp
	public int hp=100;
	void Start () {
	}
	void Update () {
		if (hp < 100 && time > 20f) {
			hp++;
		}
		if (hp < 20) {
			SendMessage ("angry");//hp小于20时发送消息给Collider.cs触发敌人发怒的方法
		}
		if (hp > 80) {
			SendMessage ("peace");//hp大于80时发送消息给Collider.cs触发敌人平静的方法
		}
		if (hp <= 0) {
			Destroy(gameObject);
		}
		// Advances per frame, not per second, so regeneration resumes after about 160 Updates.
		time+=0.125f;
	}
	//僵尸受伤的方法
	void Damage(){
		hp-=Random.Range(0,20);
		time=0;
	}
}

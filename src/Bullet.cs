/*
 * Moves forward at speed units per second and is removed after five seconds. If it enters a
 * Zombie-tagged trigger first, it sends Damage and is destroyed at once.
 */
using UnityEngine;

/*
 * Bullet的脚本
 * 挂载在Bullet上
 */
public class Bullet : MonoBehaviour {
	//子弹速度
	public int speed = 5;
	void Start () {
		Destroy(gameObject,5);
	}
	void Update () {
		this.transform.Translate(Vector3.forward * Time.deltaTime * speed);
	}
    //当子弹碰上Zombie时，对僵尸造成伤害并销毁自身
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Zombie")
        {
            other.SendMessage("Damage");
            Destroy(gameObject);
        }
    }
}

/*
 * Each frame steers the body toward FPSController on the horizontal plane and sets its velocity:
 * full Speed within 20 units, half Speed beyond that, and zero under 1.3.
 */
using UnityEngine;

/*
 * collider的脚本
 * 挂载在Zombie*上
 */
public class collider : MonoBehaviour {
	//获取unity自带的刚体模型
	private new Rigidbody rigidbody;
	private Transform controller;
	private Vector3 enemypos;
	public float Speed=10f;
	void Start () {
		rigidbody=this.GetComponent<Rigidbody>();
		enemypos=transform.position;
	}
	void Update () {
		follow();
	}
	void follow(){
		controller=GameObject.Find ("FPSController").transform;//用debug看了一下，控制主角的是FPSController，取得玩家角色的坐标
		Vector3 distance=controller.position-transform.position;
		// Only x and z count, so height differences are ignored. For example, an offset of (3, y,
		// 4) gives dis 5 and a forward of (0.6, 0, 0.8).
		float dis=Mathf.Sqrt(Mathf.Abs(distance.x*distance.x+distance.z*distance.z));//计算僵尸与玩家角色的距离
		//统一坐标系z方向为水平方向
		float dis_x=distance.x/dis;
		float dis_z=distance.z/dis;
		transform.forward=new Vector3(dis_x,0,dis_z);//使僵尸始终保持在与主角同一水平面上并面朝主角
		//调整当僵尸距离主角20米以内时速度与方向，1.3米以内停下
		if(dis <= 20){
			rigidbody.velocity=dis < 1.3 ? new Vector3(0,0,0) : transform.forward*Speed;
		}
		//当僵尸距玩家角色大于20米时降低其速度
		if(dis > 20){
			rigidbody.velocity=transform.forward*(Speed/2);
		}
	}
	//僵尸（敌人）发怒的时候调用，提高速度
	void angry(){
		// Called by name from healthy through SendMessage.
		Speed=15f;
	}
	//僵尸（敌人）和善的时候调用，回归原速
	void peace(){
		Speed=10f;
	}
}

/*
 * Cycles the Animation component through walk1, stand, walk2 and stand. The timer advances 0.125
 * per frame, so each phase lasts eight frames.
 */
using UnityEngine;

/*
 * walk的脚本
 * 挂载在Zombie上
 */
public class walk : MonoBehaviour {
	//导入unity模型，分别是走1，走2
	public AnimationClip walk1;
	public AnimationClip walk2;
	//导入暂停
	public AnimationClip stay;
	//导入站立
	public AnimationClip stand;
	//设定变量，挂载运动模型
	private Animation Walk;
	//计时器
	private float timeinterval;
	void Start () {
		//获取物体上的动画组件
		Walk=GetComponent<Animation>();
	}
	void Update () {
		move ();
	}
	//走动的方法
	void move(){
		timeinterval+=0.125f;//计算时间
		//0到1秒时调用走1的方法
		if (timeinterval <= 1) {
			Walk.clip=walk1;
			Walk.Play();
		}
		//1到2秒时调用站立的方法
		if (timeinterval <=2 && timeinterval >1) {
			Walk.clip=stand;
			Walk.Play();
		}
		//2到3秒时调用走动2的方法
		if (timeinterval <=3 && timeinterval >2) {
			Walk.clip=walk2;
			Walk.Play();
		}
		//3到4秒时调用站立的方法
		if (timeinterval <=4 && timeinterval >3) {
			Walk.clip=stand;
			Walk.Play();
		}
		//大于4秒时，计时器归零
		if (timeinterval >4) {
			// On the 33rd frame the timer reads 4.125, so it resets here and walk1 plays again on
			// the next frame.
			timeinterval=0;
		}
	}
}

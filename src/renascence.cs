/*
 * On start, places one copy of chongsheng at the position and rotation of each scene object named
 * renascence1 through renascence5.
 */
using UnityEngine;

public class renascence : MonoBehaviour {
	public GameObject chongsheng;
	void Start () {
		spawn ();
	}
	void Update () {	
	}
	//僵尸生成的方法，分别于renascence1,renascence2,renascence3,renascence4,renascence5创建僵尸
	void spawn(){
		for (int i=1; i<=5; i++) {
			Instantiate(chongsheng, GameObject.Find("renascence"+i).transform.position,GameObject.Find("renascence"+i).transform.rotation);
		}
	}
}

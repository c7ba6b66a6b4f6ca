using UnityEngine;

public class renascence : MonoBehaviour {
	public GameObject chongsheng;
	private int number;
	void Start () {
		spawn ();
	}
	void Update () {	
	}
	//僵尸生成的方法，分别于renascence1,renascence2,renascence3,renascence4,renascence5创建僵尸
	void spawn(){
		// Needs scene objects renascence1 to renascence5, and spawns one zombie at each, once at
		// start.
		for (int i=1; i<=5; i++) {
			number=i;
			GameObject	eanemy= Instantiate(chongsheng, GameObject.Find("renascence"+number).transform.position,GameObject.Find("renascence"+number).transform.rotation) as GameObject;
		}
	}
}

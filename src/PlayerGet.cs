/*
 * Fires bullets only once a weapon is held. Touching an MP5model pickup switches weaponState to
 * MP5, shows the MP5 object and removes the pickup.
 */
using UnityEngine;

public class PlayerGet : MonoBehaviour {
    public WeaponState weaponState;
    //发射口  
    public GameObject MP5;
    public Transform FirePosition;
    public GameObject MP5_Bullet;
    //从摄像机发出到点击坐标的射线  
    Ray ray;
    //声明一个碰撞对象  
    RaycastHit hit;

    //声明一个Transform（方向）  
    Transform targetTransform;

    // Update is called once per frame  
    void Update()
    {
        // Head is the unarmed state and the enum's zero value, so left clicks do nothing until a
        // pickup has been touched.
        if (weaponState != WeaponState.Head)
        {
            if (Input.GetMouseButtonDown(0))
            {
                print("weapon");
                //生成子弹  
                Instantiate(MP5_Bullet, FirePosition.position, FirePosition.rotation);
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "MP5model")
        {
            weaponState = WeaponState.MP5;
            MP5.SetActive(true);
            Destroy(other.gameObject);
        }
    }
}

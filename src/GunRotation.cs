/*
 * Tilts the object about its local z axis by vertical mouse movement, scaled by size.
 */
using UnityEngine;

public class GunRotation : MonoBehaviour {
	public int size = 50;
	void Update () {
		float v=Input.GetAxis("Mouse Y");
		print (v);
		transform.Rotate(new Vector3(0,0,v*Time.deltaTime*size));
	}
}

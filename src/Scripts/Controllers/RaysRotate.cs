/*
 * Spins the object about its Z axis each frame at speed degrees per second, positive when
 * RotateLeft and negative otherwise.
 */
using UnityEngine;


public class RaysRotate : MonoBehaviour{

	Transform cached_transform;

	public bool RotateLeft;
	public float speed;

	void Start(){
		cached_transform = gameObject.GetComponent<Transform>();		
	}
	void Update(){
		if(RotateLeft){
			cached_transform.Rotate(Vector3.forward * Time.deltaTime * speed);
		}else{
			cached_transform.Rotate(Vector3.back * Time.deltaTime * speed);
		}
	}
}

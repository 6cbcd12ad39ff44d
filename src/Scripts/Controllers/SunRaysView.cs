/*
 * Spins the sun rays about their z axis at 17 degrees per second. At the same time it bobs them up
 * and down, 1.5 s each way at 7 units per second.
 */
using UnityEngine;

public class SunRaysView : MonoBehaviour{

	private bool moving_up;
	private float bob_timer;
	private Transform cached_transform;

	void Start(){
		cached_transform = gameObject.GetComponent<Transform>();
	}
	void Update(){
		cached_transform.Rotate(Vector3.forward * Time.deltaTime * 17f);
		if(bob_timer > 0){
			if(moving_up){
				// Space.World keeps the bob vertical while the object spins. In local space the
				// direction would turn with the rotation.
				cached_transform.Translate(Vector3.up * Time.deltaTime * 7, Space.World);
				bob_timer -= Time.deltaTime;
			}else{
				cached_transform.Translate(Vector3.down * Time.deltaTime * 7, Space.World);
				bob_timer -= Time.deltaTime;
			}
		}else{
			if(moving_up){
				moving_up = false;
				bob_timer = 1.5f;
			}else{
				moving_up = true;
				bob_timer = 1.5f;
			}
		}
	}
}

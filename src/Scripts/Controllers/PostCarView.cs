/*
 * Drives a car in a loop: to target_point, wait pause seconds, on to finish_point, then jump back
 * to start_point and repeat. Enabling the object sends it toward target_point again from wherever
 * it stands.
 */
using UnityEngine;

public class PostCarView : MonoBehaviour{

	Transform car_transform;

	public Transform target_point;
	public Transform start_point;
	public Transform finish_point;
	public float pause;
	public float speed;

	private bool reached_target;
	private float cycle_pause;

	private void Start(){
		car_transform = gameObject.transform;
		// pause is counted down during each stop, so its starting value is kept here and restored
		// at the end of every loop.
		cycle_pause = pause;
	}

	private void OnEnable(){
		reached_target = false;
	}

	private void Update(){
		if(reached_target == false){
			// MoveTowards never overshoots, so the distance reaches exactly 0 and the arrival
			// branch runs on the next frame.
			if(Vector3.Distance(car_transform.position, target_point.position) > 0){
				car_transform.position = Vector3.MoveTowards(car_transform.position, target_point.position, speed * Time.deltaTime);
			}else{
				reached_target = true;
			}
		}else{
			if(pause > 0){
				pause -= Time.deltaTime;
			}else{
				if(Vector3.Distance(car_transform.position, finish_point.position) > 0){
					car_transform.position = Vector3.MoveTowards(car_transform.position, finish_point.position, speed * Time.deltaTime);
				}else{
					car_transform.position = start_point.position;
					pause = cycle_pause;
					reached_target = false;
				}
			}
		}
	}
}

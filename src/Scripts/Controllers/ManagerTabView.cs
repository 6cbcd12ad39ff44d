/*
 * Animates a manager tab. Update bobs it up and down all the time. OpenAnim is a coroutine that
 * flips the tab in and pops its scale, and anim_open_played stays true while it runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ManagerTabView : MonoBehaviour{

	private bool moving_up;
	private float bob_timer;
	private int anim_step;

	public bool anim_played;
	public bool anim_open_played;

	private void Update(){
		// Each phase lasts 0.85 s at 6 units per second, about 5.1 units of travel in the tab's
		// local space. The first frame starts at timer 0, so the tab begins moving up.
		if(bob_timer > 0){
			if(moving_up){
				gameObject.transform.Translate(Vector3.up * Time.deltaTime * 6);
				bob_timer -= Time.deltaTime;
			}else{
				gameObject.transform.Translate(Vector3.down * Time.deltaTime * 6);
				bob_timer -= Time.deltaTime;
			}
		}else{
			if(moving_up){
				moving_up = false;
				bob_timer = 0.85f;
			}else{
				moving_up = true;
				bob_timer = 0.85f;
			}
		}
	}

	public void PlayOpenAnim(){
		StartCoroutine(OpenAnim());
	}

	/// <summary>
	/// Step 0 turns the tab edge-on at 90 degrees and resets the scale. Steps 1–5 rotate it back 18
	/// degrees each to 0. Steps 6–7 grow it to 1.2 and steps 8–9 return it to 1, with 0.03 s waits
	/// between steps.
	/// </summary>
	public IEnumerator OpenAnim(){
		anim_open_played = true;
		anim_step = 0;
		while(anim_step < 10){
			if(anim_step == 0){
				transform.rotation = Quaternion.Euler(0f, 90f, 0f);
				transform.localScale = new Vector3(1f,1f,1f);
			}else if(anim_step < 6){
				transform.rotation = Quaternion.Euler(0f, transform.rotation.eulerAngles.y - 18f, 0f);
			}else if(anim_step < 8){
				transform.localScale = new Vector3(transform.localScale.x + 0.1f,transform.localScale.y + 0.1f,1f);
			}else{
				transform.localScale = new Vector3(transform.localScale.x - 0.1f,transform.localScale.y - 0.1f,1f);
			}
			yield return new WaitForSeconds(0.03f);
			anim_step = anim_step + 1;
		}
		anim_open_played = false;
	}

}

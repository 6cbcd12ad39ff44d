/*
 * Plays a short open animation on this object as a coroutine. It turns the object edge-on, spins
 * it back to face front, then briefly enlarges it and shrinks it back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChestRewardView : MonoBehaviour{

	private int anim_step;

	public void PlayOpenAnim(){
		StartCoroutine(OpenAnim());
	}

	public IEnumerator OpenAnim(){
		anim_step = 0;
		while(anim_step < 10){
			if(anim_step == 0){
				transform.rotation = Quaternion.Euler(0f, 90f, 0f);
				transform.localScale = new Vector3(1f,1f,1f);
			}else if(anim_step < 6){
				// Steps 1 to 5 each subtract 18 degrees, so five steps take the y angle from 90 to
				// 0. Steps 6–7 grow the scale to 1.2 and steps 8–9 bring it back to 1.
				transform.rotation = Quaternion.Euler(0f, transform.rotation.eulerAngles.y - 18f, 0f);
			}else if(anim_step < 8){
				transform.localScale = new Vector3(transform.localScale.x + 0.1f,transform.localScale.y + 0.1f,1f);
			}else{
				transform.localScale = new Vector3(transform.localScale.x - 0.1f,transform.localScale.y - 0.1f,1f);
			}
			yield return new WaitForSeconds(0.03f);
			anim_step = anim_step + 1;
		}
	}

}

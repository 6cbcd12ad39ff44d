/*
 * State with empty on and off hooks, so switching to it shows and hides nothing.
 */
using UnityEngine;


public class SEverydayRewards : IState{

	public SEverydayRewards(){

	}

	public void on(){
	}
	
	public void off(){
	}

}

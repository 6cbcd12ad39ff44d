/*
 * State whose on and off hooks are empty, so switching to it changes nothing.
 */
using UnityEngine;


public class SRBWindowMenu : IState{

	public SRBWindowMenu(){

	}

	public void on(){
	}
	
	public void off(){
	}

}

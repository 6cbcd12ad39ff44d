/*
 * On runs the controller's TransMogMOCheck before showing the selection window; off only hides
 * that window.
 */
using UnityEngine;


public class STransmogMenuMO : IState{

	public STransmogMenuMO(){

	}

	public void on(){
		Controller.controller.TransMogMOCheck();
		Model.model.transmog_mo_select_window.SetActive(true);
	}
	
	public void off(){
		Model.model.transmog_mo_select_window.SetActive(false);
	}

}

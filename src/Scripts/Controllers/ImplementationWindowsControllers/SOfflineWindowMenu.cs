/*
 * Offline farm window state: on() renames its buttons, disables the main UI buttons and shows the
 * window; off() hides it.
 */
using UnityEngine;


public class SOfflineWindowMenu : IState{

	public SOfflineWindowMenu(){

	}

	public void on(){
		Controller.controller.Offline_ButtonsChangeName();
		Controller.controller.switchOnUIButtonInteractable(false);
		Model.model.offline_farm_main_go.SetActive(true);
	}
	
	public void off(){
		Model.model.offline_farm_main_go.SetActive(false);
	}

}

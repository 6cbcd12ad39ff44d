/*
 * On calls the controller's SettingButton, then shows the settings panel; off hides that panel.
 */
using UnityEngine;


public class SSettingsMenu : IState{

	public SSettingsMenu(){

	}

	public void on(){
		Controller.controller.SettingButton();
		Model.model.settings_main_go.SetActive(true);
	}
	
	public void off(){
		Model.model.settings_main_go.SetActive(false);
	}

}

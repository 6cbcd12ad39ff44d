/*
 * Jewels window state: on() disables the main UI buttons, sets the window state to "jewels", fills
 * the jewel tabs and then shows the window; off() hides it.
 */
using UnityEngine;


public class SJewelsMenu : IState{

	public SJewelsMenu(){

	}

	public void on(){
		Controller.controller.switchOnUIButtonInteractable(false);
		Controller.controller.switchOnWindowState("jewels");
		Controller.controller.fillJewelsTabs();
		Model.model.upg_jewels_main_go.SetActive(true);
	}
	
	public void off(){
		Model.model.upg_jewels_main_go.SetActive(false);
	}

}

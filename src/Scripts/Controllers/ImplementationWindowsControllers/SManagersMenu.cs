/*
 * Managers menu state: on() activates the menu first, then sizes the scroll content, reloads the
 * window and disables the main UI buttons; off() hides the menu.
 */
using UnityEngine;


public class SManagersMenu : IState{

	public SManagersMenu(){

	}

	public void on(){
		Model.model.manmenu_main_go.SetActive(true);
		Model.model.manmenu_unsel_smart_scroll.InitContentSize();
		Controller.controller.ManagerMenuWindowReload();
		Controller.controller.switchOnUIButtonInteractable(false);
	}
	
	public void off(){
		Model.model.manmenu_main_go.SetActive(false);
	}

}

/*
 * Post window state: on() disables the main UI buttons, initializes post delivery, shows the
 * window and then calls Chest_ClickTile; off() hides it.
 */
using UnityEngine;


public class SPostMenu : IState{

	public SPostMenu(){

	}

	public void on(){
		Controller.controller.switchOnUIButtonInteractable(false);
		Controller.controller.PostDeliveryInit();
		Model.model.post_main_go.SetActive(true);
		Controller.controller.Chest_ClickTile();
	}
	
	public void off(){
		Model.model.post_main_go.SetActive(false);
	}

}

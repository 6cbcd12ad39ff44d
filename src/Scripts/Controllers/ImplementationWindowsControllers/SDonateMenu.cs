/*
 * Donate window state: on() disables the main UI buttons, sets the window state to "donate", fills
 * the window and shows it; off() hides it.
 */
using UnityEngine;


public class SDonateMenu : IState{

	public SDonateMenu(){

	}

	public void on(){
		Controller.controller.switchOnUIButtonInteractable(false);
		Controller.controller.switchOnWindowState("donate");
		Controller.controller.fillDonateWindow();
		Model.model.df_main_go.SetActive(true);
	}
	
	public void off(){
		Model.model.df_main_go.SetActive(false);
	}

}

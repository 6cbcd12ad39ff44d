/*
 * On shows the upgrades canvas and managers panel, then calls the controller's ManagersMenu; off
 * hides both.
 */
using UnityEngine;


public class SManagers : IState{

	public SManagers(){

	}

	public void on(){
		Model.model.upgrades_canvas.SetActive(true);
		Model.model.manui_main_go.SetActive(true);
		Controller.controller.ManagersMenu();
	}
	
	public void off(){
		Model.model.manui_main_go.SetActive(false);
		Model.model.upgrades_canvas.SetActive(false);
	}

}

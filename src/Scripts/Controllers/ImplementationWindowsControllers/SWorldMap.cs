/*
 * World map state: on() disables window interactivity, shows the upgrades canvas, fills the map
 * and then shows its GUI and main objects; off() hides all three objects.
 */
using UnityEngine;


public class SWorldMap : IState{

	public SWorldMap(){

	}

	public void on(){
		Controller.controller.switchOnWindowInteractable(false);
		Model.model.upgrades_canvas.SetActive(true);
		Controller.controller.FillWorldMap();
		Model.model.wm_main_gui_go.SetActive(true);
		Model.model.wm_main_go.SetActive(true);
	}
	
	public void off(){
		Model.model.upgrades_canvas.SetActive(false);
		Model.model.wm_main_go.SetActive(false);
		Model.model.wm_main_gui_go.SetActive(false);
	}

}

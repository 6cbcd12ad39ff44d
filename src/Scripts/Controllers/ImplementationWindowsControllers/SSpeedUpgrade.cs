/*
 * On sets the tab positions, shows the upgrades canvas and speed panel, then fills the tab list;
 * off hides both.
 */
using UnityEngine;


public class SSpeedUpgrade : IState{

	public SSpeedUpgrade(){

	}

	public void on(){
		Controller.controller.fillSPUI_tabListPosition();
		Model.model.upgrades_canvas.SetActive(true);
		Model.model.spui_speed.SetActive(true);
		Controller.controller.fillSPUI_tabList();
	}
	
	public void off(){
		Model.model.spui_speed.SetActive(false);
		Model.model.upgrades_canvas.SetActive(false);
	}

}

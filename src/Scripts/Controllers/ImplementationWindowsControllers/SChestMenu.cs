/*
 * Chest menu window state: on() hides the chest indicator, shows the menu and fills its tabs,
 * disables the main UI buttons, and hides any selected chest and its rewards; off() hides the
 * menu.
 */
using UnityEngine;


public class SChestMenu : IState{

	public SChestMenu(){

	}

	public void on(){
		Model.model.ui_chest_indicator_go.SetActive(false);
		Model.model.chests_menu_go.SetActive(true);
		Controller.controller.FillChestTabs();
		Controller.controller.switchOnUIButtonInteractable(false);
		Controller.controller.HideSelectedChest();
		Controller.controller.HideChestRewards();
	}
	
	public void off(){
		Model.model.chests_menu_go.SetActive(false);
	}

}

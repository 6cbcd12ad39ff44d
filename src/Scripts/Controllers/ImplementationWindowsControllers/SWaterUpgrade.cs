/*
 * On calls UpdateWaterUpgradesUI before and after showing the water panel and upgrades canvas,
 * then sets visibility; off hides both.
 */
using UnityEngine;


public class SWaterUpgrade : IState{

	public SWaterUpgrade(){

	}

	public void on(){
		Controller.controller.UpdateWaterUpgradesUI();
		Model.model.waui_water.SetActive(true);
		Model.model.upgrades_canvas.SetActive(true);
		Controller.controller.UpdateWaterUpgradesUI();
		Controller.controller.VisibleWaterUpgradesUI();
	}
	
	public void off(){
		Model.model.waui_water.SetActive(false);
		Model.model.upgrades_canvas.SetActive(false);
	}

}

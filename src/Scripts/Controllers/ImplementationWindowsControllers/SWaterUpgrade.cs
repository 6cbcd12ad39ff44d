using UnityEngine;


public class SWaterUpgrade : IState{

	public SWaterUpgrade(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAAAAu();
		Model.model.waui_water.SetActive(true);
		Model.model.upgrades_canvas.SetActive(true);
		Controller.controller.AAAAAAAAAAAAAAAAAAAu();
		Controller.controller.AAAAAAAAAAAAAAAAAAAbc();
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.waui_water.SetActive(false);
		Model.model.upgrades_canvas.SetActive(false);
	}

}

using UnityEngine;


public class SWorldMap : IState{

	public SWorldMap(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAbe(false);
		Model.model.upgrades_canvas.SetActive(true);
		Controller.controller.AAAAAAAAAAAAAAAAAAbe();
		Model.model.wm_main_gui_go.SetActive(true);
		Model.model.wm_main_go.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.upgrades_canvas.SetActive(false);
		Model.model.wm_main_go.SetActive(false);
		Model.model.wm_main_gui_go.SetActive(false);
	}

}

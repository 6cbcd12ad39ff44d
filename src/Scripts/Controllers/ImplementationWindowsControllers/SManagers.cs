using UnityEngine;


public class SManagers : IState{

	public SManagers(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Model.model.upgrades_canvas.SetActive(true);
		Model.model.manui_main_go.SetActive(true);
		Controller.controller.AAAAAAAAAAAAAAAAAAv();
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.manui_main_go.SetActive(false);
		Model.model.upgrades_canvas.SetActive(false);
	}

}

using UnityEngine;


public class SSpeedUpgrade : IState{

	public SSpeedUpgrade(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAAAAbe();
		Model.model.upgrades_canvas.SetActive(true);
		Model.model.spui_speed.SetActive(true);
		Controller.controller.AAAAAAAAAAAAAAAy();
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.spui_speed.SetActive(false);
		Model.model.upgrades_canvas.SetActive(false);
	}

}

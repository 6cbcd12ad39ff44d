using UnityEngine;


public class SJewelsMenu : IState{

	public SJewelsMenu(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAAAAbi(false);
		Controller.controller.AAAAAAAAAAAAAAAAbf("jewels");
		Controller.controller.AAAAAAAAAAAAAAAAAAAAAAy();
		Model.model.upg_jewels_main_go.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.upg_jewels_main_go.SetActive(false);
	}

}

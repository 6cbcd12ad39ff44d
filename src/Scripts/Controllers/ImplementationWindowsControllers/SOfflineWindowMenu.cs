using UnityEngine;


public class SOfflineWindowMenu : IState{

	public SOfflineWindowMenu(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAAAbj();
		Controller.controller.AAAAAAAAAAAAAAAAAAAbi(false);
		Model.model.offline_farm_main_go.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.offline_farm_main_go.SetActive(false);
	}

}

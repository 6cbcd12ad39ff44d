using UnityEngine;


public class SSettingsMenu : IState{

	public SSettingsMenu(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAbh();
		Model.model.settings_main_go.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.settings_main_go.SetActive(false);
	}

}

using UnityEngine;


public class SPostMenu : IState{

	public SPostMenu(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAAAAbi(false);
		Controller.controller.AAAAAAAAAAAAAAAAAAAAAba();
		Model.model.post_main_go.SetActive(true);
		Controller.controller.AAAAAAAAAAAAAAAAAAbh();
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.post_main_go.SetActive(false);
	}

}

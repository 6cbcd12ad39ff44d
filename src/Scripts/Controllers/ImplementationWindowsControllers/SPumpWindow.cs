using UnityEngine;


public class SPumpWindow : IState{

	public SPumpWindow(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAbo(1);
		Model.model.buffview_window_go.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.buffview_window_go.SetActive(false);
	}

}

using UnityEngine;


public class SSunWindow : IState{

	public SSunWindow(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAbo(0);
		Model.model.buffview_window_go.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.buffview_window_go.SetActive(false);
	}

}

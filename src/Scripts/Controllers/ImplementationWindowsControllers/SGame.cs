using UnityEngine;


public class SGame : IState{

	public SGame(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Model.model.gui_canvas.SetActive(true);
		Controller.controller.AAAAAAAAAAAAAAAAAAAbi(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.gui_canvas.SetActive(false);
	}

}

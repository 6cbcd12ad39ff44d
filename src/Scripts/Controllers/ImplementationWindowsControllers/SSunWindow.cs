using UnityEngine;


/// <summary>
/// Uses the same buff view window as the pump state but fills it with index 0.
/// </summary>
public class SSunWindow : IState{

	public SSunWindow(){

	}

	public void on(){
		Controller.controller.FillBuffView(0);
		Model.model.buffview_window_go.SetActive(true);
	}
	
	public void off(){
		Model.model.buffview_window_go.SetActive(false);
	}

}

/*
 * Buff view state that fills the shared buff view window with index 1 and shows it; off() hides
 * the same window.
 */
using UnityEngine;


public class SPumpWindow : IState{

	public SPumpWindow(){

	}

	public void on(){
		Controller.controller.FillBuffView(1);
		Model.model.buffview_window_go.SetActive(true);
	}
	
	public void off(){
		Model.model.buffview_window_go.SetActive(false);
	}

}

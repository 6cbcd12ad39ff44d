/*
 * Main game state: shows the GUI canvas and turns the UI buttons back on, which the window states
 * shown here turn off.
 */
using UnityEngine;


public class SGame : IState{

	public SGame(){

	}

	public void on(){
		Model.model.gui_canvas.SetActive(true);
		Controller.controller.switchOnUIButtonInteractable(true);
	}
	
	public void off(){
		Model.model.gui_canvas.SetActive(false);
	}

}

/*
 * Shows the transmog panel and shared upgrades canvas on entry and hides both on exit.
 */
using UnityEngine;


public class STransmog : IState{

	public STransmog(){

	}

	public void on(){
		Model.model.transmog_main_go.SetActive(true);
		Model.model.upgrades_canvas.SetActive(true);
	}
	
	public void off(){
		Model.model.transmog_main_go.SetActive(false);
		Model.model.upgrades_canvas.SetActive(false);
	}

}

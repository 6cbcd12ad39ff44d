/*
 * Buff list window state: on() fills the three labels from tr_data, disables the main UI buttons,
 * refreshes booster info and then shows the window; off() only hides it.
 */
using TMPro;
using UnityEngine;


public class SBuffList : IState{

	public SBuffList(){

	}

	public void on(){
		Model.model.bufflist_label_text.text = Model.model.tr_data[300];
		Model.model.bufflist_buff_label_text.text = Model.model.tr_data[302];
		Model.model.bufflist_timer_label_text.text = Model.model.tr_data[301];
		Controller.controller.switchOnUIButtonInteractable(false);
		Controller.controller.m_BoosterInfoUpdate();
		Model.model.bufflist_go.SetActive(true);
	}
	
	public void off(){
		Model.model.bufflist_go.SetActive(false);
	}
}

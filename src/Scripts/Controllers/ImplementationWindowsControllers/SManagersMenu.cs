using UnityEngine;


public class SManagersMenu : IState{

	public SManagersMenu(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Model.model.manmenu_main_go.SetActive(true);
		Model.model.manmenu_unsel_smart_scroll.AAAAAAAAAAAAAAAAAAbm();
		Controller.controller.AAAAAAAAAAAAAAAAAAw();
		Controller.controller.AAAAAAAAAAAAAAAAAAAbi(false);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.manmenu_main_go.SetActive(false);
	}

}

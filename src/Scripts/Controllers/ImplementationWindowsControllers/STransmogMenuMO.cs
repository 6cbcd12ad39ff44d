using UnityEngine;


public class STransmogMenuMO : MonoBehaviour{

	public STransmogMenuMO(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAbj();
		Model.model.transmog_mo_select_window.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.transmog_mo_select_window.SetActive(false);
	}

}

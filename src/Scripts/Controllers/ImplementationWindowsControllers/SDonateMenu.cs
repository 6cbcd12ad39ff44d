using UnityEngine;


public class SDonateMenu : IState{

	public SDonateMenu(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
		Controller.controller.AAAAAAAAAAAAAAAAAAAbi(false);
		Controller.controller.AAAAAAAAAAAAAAAAbf("donate");
		Controller.controller.AAAAAAAAAAAAAAAAAbh();
		Model.model.df_main_go.SetActive(true);
	}
	
	public void AAAAAAAAAAAAAAby(){
		Model.model.df_main_go.SetActive(false);
	}

}

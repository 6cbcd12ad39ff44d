using UnityEngine;


public class SRBWindowMenu : IState{

	public SRBWindowMenu(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
	}
	
	public void AAAAAAAAAAAAAAby(){
	}

}

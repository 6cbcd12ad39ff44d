using UnityEngine;


public class SEverydayRewards : IState{

	public SEverydayRewards(){

	}

	public void AAAAAAAAAAAAAAAAAca(){
	}
	
	public void AAAAAAAAAAAAAAby(){
	}

}

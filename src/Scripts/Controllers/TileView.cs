using UnityEngine;
using UnityEngine.UI;

public class TileView : MonoBehaviour{

	public int id;

	private void OnMouseDown(){
		if(StateMachine.state_machine.game_state){
			Controller.controller.AAAAAAAAAAAAAAAAAAAAAAp(id);
			Controller.controller.AAAAAAAAAAAAAAAAAAbi(id);
		}
	}

}

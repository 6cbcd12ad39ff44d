/*
 * Clicking this object switches to the pump state, but only while game_state holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class PumpView : MonoBehaviour{

	private void OnMouseDown(){
		if(StateMachine.state_machine.game_state){
			StateMachine.state_machine.StateSwitch("pump");
		}
	}

}

/*
 * Hovering calls Target_Collect and Button_ClickTile for id when its gold on the current farm is
 * nonzero and game_state holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class MOView : MonoBehaviour{

	public int id;

	private void OnMouseEnter(){
		if(Model.model.mo_gold_collected[id,Controller.controller.current_farm] != 0 && StateMachine.state_machine.game_state){
			Controller.controller.Target_Collect(id);
			Controller.controller.Button_ClickTile(id);
		}
	}

}

/*
 * Clicking calls Target_Buy_Tile, then Button_ClickTile with id, only while game_state holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class TileView : MonoBehaviour{

	public int id;

	private void OnMouseDown(){
		if(StateMachine.state_machine.game_state){
			Controller.controller.Target_Buy_Tile(id);
			Controller.controller.Button_ClickTile(id);
		}
	}

}

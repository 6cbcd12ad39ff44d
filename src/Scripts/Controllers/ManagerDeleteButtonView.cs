/*
 * A button that, when clicked, stores its id on the controller as the manager selected for
 * deletion.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerDeleteButtonView : MonoBehaviour{
	
	public int id;
	private Button button;

	private void Start () {
		// The listener is attached in Start, so this needs a Button component on the same object.
		button = gameObject.GetComponent<Button>();
		button.onClick.AddListener(SelectForDelete);
	}

	public void SelectForDelete(){
		Controller.controller.selected_manager_for_delete = id;
	}

}

using UnityEngine;
using UnityEngine.UI;

public class UnselButtonView : MonoBehaviour{
	
	public int man_id;
	private Button button;

	private void Start () {
		button = gameObject.GetComponent<Button>();
		button.onClick.AddListener(SelectManager);
	}

	public void SelectManager(){
		Controller.controller.SelectManager(man_id);
	}

}

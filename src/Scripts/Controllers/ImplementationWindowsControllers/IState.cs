using UnityEngine;


public interface IState{

	void on();
	
	void off();

}

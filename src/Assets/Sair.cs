using UnityEngine;

public class Sair : MonoBehaviour {

	 public Sair () {
	
	}
	public void saindo(){
		Application.Quit ();
	}
}

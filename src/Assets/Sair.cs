/*
 * Quits the application when saindo is called; Application.Quit has no effect in the editor.
 */
using UnityEngine;

public class Sair : MonoBehaviour {

	public void saindo(){
		Application.Quit ();
	}
}

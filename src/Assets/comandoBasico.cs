/*
 * Loads the scene whose name is passed to carregarCena.
 */
using UnityEngine;

public class comandoBasico : MonoBehaviour {

	public void carregarCena(string cena)
	{
		Application.LoadLevel (cena);
	}
 
}

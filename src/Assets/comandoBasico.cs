using UnityEngine;

public class comandoBasico : MonoBehaviour {

	public comandoBasico () {
	}

	public void carregarCena(string cena)
	{
		Application.LoadLevel (cena);
	}
 
}

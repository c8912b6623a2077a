using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cenaTransition : MonoBehaviour {

	public Text numeroRodada;

	void Start () {
		StartCoroutine (peo());	
		Sistema.instancia.Rodada++;
		numeroRodada.text = Sistema.instancia.Rodada.ToString();
	
	}

	void Update () {
	}

	IEnumerator peo() {
		yield return new WaitForSeconds (2.5f);
			Application.LoadLevel ("jogar");
		
	}
}

/*
 * Shows the next round number for 2.5 seconds, then loads the 'jogar' scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cenaTransition : MonoBehaviour {

	public Text numeroRodada;

	void Start () {
		StartCoroutine (carregarProximaCena());	
		// Each visit raises Sistema.Rodada, which ExibirResultados later reads as entry Rodada -
		// 1.
		Sistema.instancia.Rodada++;
		numeroRodada.text = Sistema.instancia.Rodada.ToString();
	
	}

	void Update () {
	}

	IEnumerator carregarProximaCena() {
		yield return new WaitForSeconds (2.5f);
			Application.LoadLevel ("jogar");
		
	}
}

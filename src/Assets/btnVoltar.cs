/*
 * Runs a back-to-home confirmation dialog. voltar toggles the dialog on. sair resets Sistema's
 * game state and loads the 'home' scene, and cancelar hides the dialog again. Update checks
 * resposta each frame while the dialog is open.
 */
using UnityEngine;

public class btnVoltar : MonoBehaviour {

	bool bVoltar;
	/// <summary>
	/// 1 means leave, 0 means cancel and 2 means waiting. It is set back to 2 after a cancel so the
	/// next opening waits again.
	/// </summary>
	int resposta = 2;

	public GameObject GO;

	void Start () {

		GO.SetActive (false);
	
	}
	public void sair()
	{
		resposta = 1;
	}
	public void cancelar()
	{
		resposta = 0;
	}
	public void voltar()
	{
		bVoltar = !bVoltar;
	}
	void Update () {

		if (bVoltar) {

			GO.SetActive (true);

			if (resposta == 1) {

				Sistema.instancia.getList().RemoveRange(0, Sistema.instancia.getList().Count);
				Sistema.instancia.getListgol().RemoveRange(0, Sistema.instancia.getListgol().Count);
				Sistema.instancia.getListStatus().RemoveRange(0, Sistema.instancia.getListStatus().Count);
				Sistema.instancia.Pontos = 0;
				Sistema.instancia.Rodada = 0;
		
				Application.LoadLevel ("home");
			}
			if (resposta == 0) {
				GO.SetActive (false);
				resposta = 2;
				bVoltar = false;

			}

		}
	}
}

using UnityEngine;

public class btnVoltar : MonoBehaviour {

	bool bVoltar2;
	int pressionado2 = 2;

	public GameObject GO;
	cronometro x = new cronometro ();

	void Start () {

		GO.SetActive (false);
	
	}
	public void sair()
	{
		pressionado2 = 1;
	}
	public void cancelar()
	{
		pressionado2 = 0;
	}
	public void voltar()
	{
		bVoltar2 = !bVoltar2;
	}
	void Update () {

		if (bVoltar2) {

			GO.SetActive (true);

			if (pressionado2 == 1) {

				Sistema.instancia.getList().RemoveRange(0, Sistema.instancia.getList().Count);
				Sistema.instancia.getListgol().RemoveRange(0, Sistema.instancia.getListgol().Count);
				Sistema.instancia.getListStatus().RemoveRange(0, Sistema.instancia.getListStatus().Count);
				Sistema.instancia.Pontos = 0;
				Sistema.instancia.Rodada = 0;
		
				Application.LoadLevel ("home");
			}
			if (pressionado2 == 0) {
				GO.SetActive (false);
				pressionado2 = 2;
				bVoltar2 = false;

			}

		}
	}
}

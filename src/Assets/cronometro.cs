/*
 * Runs one simulated round of two matches. Start draws each team's final goal count, stores the
 * counts in a gols entry on Sistema, and sorts five random minute values per team. While
 * pressionado is on, Update calls crono every frame. crono advances the clock toward 90 and shows
 * random digits, then shows the real scores and loads 'nextJogar' after two seconds. A back dialog
 * pauses the clock, then either resets the game state and goes home or resumes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class cronometro : MonoBehaviour {

	public Text displayContagem;
	public Text displayContagem1;

	public Button apito;

	public float contagem;
	bool bVoltar;
	public GameObject GO;
	public Button btBack;
	bool botaoApito;
	bool pressionado;

	public Text gol1;
	public Text gol2;
	public Text gol3;
	public Text gol4;

	/// <summary>
	/// Five draws per team, where a draw of 1 counts as a goal, so each score lies between 0 and 5.
	/// </summary>
	int[] randomgol1 = new int[5];
	int[] randomgol2 = new int[5];
	int[] randomgol3 = new int[5];
	int[] randomgol4 = new int[5];

	public int countgol1, countgol2, countgol3, countgol4;

	/// <summary>
	/// Five minute values per team in 1 to 88, sorted ascending in Start.
	/// </summary>
	float[] tempogol1 = new float[5];
	float[] tempogol2 = new float[5];
	float[] tempogol3 = new float[5];
	float[] tempogol4 = new float[5];

	/// <summary>
	/// 1 means leave, 0 means cancel and 2 means waiting for an answer.
	/// </summary>
	int resposta = 2;
	
	/// <summary>
	/// Exchange sort over every index pair that swaps when vetor[i] &lt; vetor[j]. It leaves the
	/// array ascending and sorts it in place.
	/// </summary>
	public void ordenar(float[] vetor)                           
	{
		for (int i=0; i < vetor.Length; i++) {
			
			for (int j = 0; j < vetor.Length; j++) {
				if (vetor [i] < vetor [j]) {
					float temp = vetor [i];
					vetor [i] = vetor [j];
					vetor [j] = temp;
				}
			}
		}
	}
	
	/// <summary>
	/// Adds the number of 1s in the first five entries to aux and returns the sum, so a nonzero
	/// starting count is added onto.
	/// </summary>
	public int contarGols(int[] vetor, int aux){
		for (int i = 0; i <5 ; i++) {
			if (vetor [i] == 1) {
				aux++;
			}
			
		}
		return aux;
	}
	
	void Start () {
		GO.SetActive (false);

		for (int i = 0; i<5; i++) {
			tempogol1 [i] = Random.Range (1, 89);
		}
		for (int i = 0; i<5; i++) {
			tempogol2 [i] = Random.Range (1, 89);
		}
		for (int i = 0; i<5; i++) {
			tempogol3 [i] = Random.Range (1, 89);
		}
		for (int i = 0; i<5; i++) {
			tempogol4 [i] = Random.Range (1, 89);
		}
		
		ordenar (tempogol1);
		ordenar (tempogol2);
		ordenar (tempogol3);
		ordenar (tempogol4);
		
		
		for (int i = 0; i < 5; i++) {
			// Each draw is 0, 1 or 2, so each of the five draws has a one-in-three chance of being
			// a goal; {1,0,2,1,0} gives 2 goals.
			randomgol1 [i] = Random.Range (0, 3);
		}
		for (int i = 0; i < 5; i++) {
			randomgol2 [i] = Random.Range (0, 3);
		}
		for (int i = 0; i < 5; i++) {
			randomgol3 [i] = Random.Range (0, 3);
		}
		for (int i = 0; i < 5; i++) {
			randomgol4 [i] = Random.Range (0, 3);
		}
		
		// countgol fields start at 0 unless set in the inspector, and contarGols adds onto that
		// value.
		countgol1 = contarGols (randomgol1, countgol1);
		countgol2 = contarGols (randomgol2, countgol2);
		countgol3 = contarGols (randomgol3, countgol3);
		countgol4 = contarGols (randomgol4, countgol4);

		gols objGols = new gols ();
		objGols.Gol1 = countgol1;
		objGols.Gol2 = countgol2;
		objGols.Gol3 = countgol3;
		objGols.Gol4 = countgol4;

		// Adds one gols entry per round, which ExibirResultados reads at index Rodada - 1.
		Sistema.instancia.getListgol ().Add(objGols);

		print ("--");
		print (countgol1);
		print (countgol2);
		print (countgol3);
		print (countgol4);
		
		
	}
	IEnumerator carregarProximaCena() {
		yield return new WaitForSeconds (2f);
			Application.LoadLevel ("nextJogar");
		
	}
	public void crono(){

		if (contagem < 90) {
			// Each call adds 0.4 plus the frame time, so speed depends on frame rate. At 60 frames
			// per second that is about 0.417 per frame, which reaches 90 in roughly 216 frames.
			contagem +=0.4f + Time.deltaTime;
			displayContagem.text = contagem.ToString ("F0");
			displayContagem1.text = contagem.ToString ("F0");

			// Random digits flicker while the clock runs; the real scores appear only when it
			// ends.
			gol1.text = Random.Range(0,10).ToString();
			gol2.text = Random.Range(0,10).ToString();
			gol3.text = Random.Range(0,10).ToString();
			gol4.text = Random.Range(0,10).ToString();
			

		} else
		{
			displayContagem.text = "Fim";
			displayContagem1.text = "Fim";
			
			gol1.text = countgol1.ToString();
			gol2.text = countgol2.ToString();
			gol3.text = countgol3.ToString();
			gol4.text = countgol4.ToString();

			btBack.interactable = false;
			// This branch repeats on every frame while pressionado stays on, and each call starts
			// another two-second coroutine.
			StartCoroutine(carregarProximaCena());
		}
	}
	public void zerarContador()
	{
		countgol1 = 0;
		countgol2 = 0;
		countgol3 = 0;
		countgol4 =0;
	}
	public void pressiona()
	{
		pressionado = !pressionado;
	}
	public void pressionandoApito()
	{
		botaoApito = !botaoApito;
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

		if (pressionado) {
			crono();
		}

		// Opening the dialog pauses the clock by clearing pressionado. A cancel resumes the clock
		// only if botaoApito, which flips on each whistle press, is on.
		if (bVoltar) {
			
			pressionado = false;
			GO.SetActive (true);
			btBack.interactable = false;
			
			if (resposta == 1) {
				
				Sistema.instancia.getList().RemoveRange(0, Sistema.instancia.getList().Count);
				Sistema.instancia.getListgol().RemoveRange(0, Sistema.instancia.getListgol().Count);
				Sistema.instancia.getListStatus().RemoveRange(0, Sistema.instancia.getListStatus().Count);
				Sistema.instancia.Pontos = 0;
				Sistema.instancia.Rodada = 0;
				
				Application.LoadLevel ("home");
			}

			if (resposta == 0) {
				
				if(botaoApito) {
					pressionado = true;
				}
				
				btBack.interactable = true;
				GO.SetActive (false);
				resposta = 2;
				bVoltar = false;
				
			}
			
		}
	}
}

/*
 * Holds the game state shared across scenes: the team names, the per-round results, goals and
 * guesses, the saved rankings, the current round and the score. Awake keeps the first instance
 * alive through scene loads with DontDestroyOnLoad and destroys any later copy. Other scripts
 * reach the data through the static instancia. The getters return the live lists and array, so
 * callers add to and clear them directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sistema : MonoBehaviour {

	/// <summary>
	/// ExibirResultados reads entry Rodada - 1 of results, score and situ, so each list needs one
	/// entry per round played.
	/// </summary>
	List<Resultado> results = new List<Resultado>();
	List<gols> score = new List<gols>();
	List<status> situ = new List<status> ();
	/// <summary>
	/// Twenty slots, filled by nomesTimes; every entry is null until that method runs.
	/// </summary>
	string[] times = new string[20];
	/// <summary>
	/// Not cleared by zerarDados or by the back-to-home reset, so entries build up across games.
	/// </summary>
	List<ranking> rank = new List<ranking> ();

	public static Sistema instancia;

	private int rodada;
	private int pontos;

	public void nomesTimes(){

		times[0] = "Corinthians";
		times[1] = "Palmeiras";
		times[2] = "Santos";
		times[3] = "Grêmio";
		times[4] = "Cruzeiro";
		times[5] = "Flamengo";
		times[6] = "Botafogo";
		times[7] = "Vasco";
		times[8] = "Atlético-PR";
		times[9] = "Atlético-MG";
		times[10] = "Chapecoense";
		times[11] = "Bahia";
		times[12] = "Fluminense";
		times[13] = "São Paulo";
		times[14] = "Sport";
		times[15] = "Avaí";
		times[16] = "Vitória";
		times[17] = "Ponte Preta";
		times[18] = "Coritiba";
		times[19] = "Atlético-GO";

	}

	public string[] getTimes(){
		return times;
	}

	public void setTimes(string[] novo){
		times = novo;
	}

	
    public List<ranking> getListRank(){
	 return rank;
	}
	
	public void setListRank(List<ranking> lista){
	 rank = lista;
	}
	
	
    public List<Resultado> getList(){
        return results;
    }

    public void setList(List<Resultado> lista){
        results = lista;
    }
	
	public List<status> getListStatus(){
		return situ;
	}
	
	public void setListStatus(List<status> lista){
		situ = lista;
	}

	public List<gols> getListgol(){
		return score;
	}
	
	/// <summary>
	/// This overload of setList takes goals and replaces score, not results.
	/// </summary>
	public void setList(List<gols> lista){
		score = lista;
	}


	public int Rodada
	{
		get { return rodada;}
		set{ rodada = value;
		}
	}

	public int Pontos
	{
		get { return pontos;}
		set{ pontos = value;
		}
	}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Awake(){

		// The first Sistema becomes the shared instance. A duplicate created when its scene
		// reloads is destroyed, so the stored state is not reset.
		if(instancia == null){
			DontDestroyOnLoad (gameObject);
			instancia = this;
		}
		else if(instancia != this){
			Destroy (gameObject);
		}
	}
}

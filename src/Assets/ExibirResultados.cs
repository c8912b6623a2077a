/*
 * Shows the outcome of the current round and scores the player's guesses. Start reads the goals
 * and guesses stored for round Rodada - 1 and compares the goals with win, lose and empatou. It
 * then shows the winner, shows whether each guess ('Casa', 'Fora' or 'Empate') matched, and adds
 * five points per correct guess to Sistema.Pontos. salvarRanking stores the score and the round
 * count as a ranking entry, and zerarDados clears the per-game state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExibirResultados : MonoBehaviour {

	public Text rtime1;
	public Text rtime2;				
	public Text rtime3;
	public Text rtime4;

	public Text resultado1;
	public Text resultado2;

	public Text status1;
	public Text status2;

	public Text pontos;

	bool press;

	int vencedor;
	int perdedor;
	int empate;

	
	// Use this for initialization
	void Start () {
		
		// Each pass overwrites the same four labels, so they end up showing the teams of the last
		// stored Resultado.
		for (int i = 0; i <Sistema.instancia.getList().Count ; i++) {
			
			rtime1.text = Sistema.instancia.getList()[i].Time1;
			rtime2.text = Sistema.instancia.getList()[i].Time2;		
			rtime3.text = Sistema.instancia.getList()[i].Time3;
			rtime4.text = Sistema.instancia.getList()[i].Time4;
			
		}
		
		// Rodada is raised once per round before play, so round 1 reads index 0. The goal, result
		// and status lists must already hold an entry for this round.
		int gol1 =  Sistema.instancia.getListgol()[Sistema.instancia.Rodada-1].Gol1;
		int gol2 =  Sistema.instancia.getListgol()[Sistema.instancia.Rodada-1].Gol2;

		// win, lose and empatou cover a > b, a < b and a == b, so exactly one branch sets
		// resultado1 and status1.
		if (win(gol1, gol2)) {
			resultado1.text = "Vencedor: "+ Sistema.instancia.getList()[Sistema.instancia.Rodada-1].Time1;
			
			
			// 'Casa' is the guess that the first team of the match wins, and 'Fora' is the guess
			// that the second team wins.
			if(Sistema.instancia.getListStatus()[Sistema.instancia.Rodada-1].Statusone.Equals("Casa")) {
				
				status1.text = "Acertou !";
				
			}else
			{
				status1.text = "Errou";
			}
		}
		
		if (lose(gol1, gol2)) {
			resultado1.text = "Vencedor: "+ Sistema.instancia.getList()[Sistema.instancia.Rodada-1].Time2;
		
			if(Sistema.instancia.getListStatus()[Sistema.instancia.Rodada-1].Statusone.Equals("Fora"))
			{
				status1.text = "Acertou !";
				
			}else
			{
				status1.text = "Errou";
			}
		}
		
		
		if (empatou (gol1, gol2)) {
			resultado1.text = " O jogo empatou";		

			if(Sistema.instancia.getListStatus()[Sistema.instancia.Rodada-1].Statusone.Equals("Empate")) {
				
				status1.text = "Acertou !";
				
			}else
			{
				status1.text = "Errou";
			}

		}
		

		int gol3 = Sistema.instancia.getListgol () [Sistema.instancia.Rodada - 1].Gol3;
		int gol4 = Sistema.instancia.getListgol () [Sistema.instancia.Rodada - 1].Gol4;

		if (win (gol3, gol4)) {
			resultado2.text = "Vencedor: " + Sistema.instancia.getList () [Sistema.instancia.Rodada - 1].Time3;		

				if (Sistema.instancia.getListStatus () [Sistema.instancia.Rodada - 1].Statustwo.Equals("Casa")) 
				{
					status2.text = "Acertou !";
						
				} else {
					status2.text = "Errou";
				}
		}
			if (lose (gol3, gol4)) {
				resultado2.text = "Vencedor: " + Sistema.instancia.getList () [Sistema.instancia.Rodada - 1].Time4;
		
					if (Sistema.instancia.getListStatus () [Sistema.instancia.Rodada - 1].Statustwo.Equals("Fora")) 
					{ 
						status2.text = "Acertou !";
					} else 
					{
						status2.text = "Errou";
					}
			}
		
		if (empatou (gol3, gol4)) {
			resultado2.text = "O jogo empatou";
		
					if (Sistema.instancia.getListStatus () [Sistema.instancia.Rodada - 1].Statustwo.Equals("Empate")) 
					{
						status2.text = "Acertou !";
					
					} else 
					{
						status2.text = "Errou";
					}
		}

		
		// Points are read back from the label text set above, five for each correct match; both
		// correct adds 10.
		if (status1.text.Equals ("Acertou !")) {
			Sistema.instancia.Pontos = Sistema.instancia.Pontos + 5;
		}
		
		if (status2.text.Equals ("Acertou !")) {
			Sistema.instancia.Pontos = Sistema.instancia.Pontos + 5;
		}
		pontos.text = Sistema.instancia.Pontos.ToString() + " Pontos";
	}

	public void pressioando(){
		press = true;
	}

	/// <summary>
	/// Stores the running total and the number of rounds played, which ExibirRanking divides to
	/// order the entries.
	/// </summary>
	public void salvarRanking()
	{
		ranking objRankings = new ranking ();
		objRankings.PontosR = Sistema.instancia.Pontos;
		objRankings.RodadaR = Sistema.instancia.Rodada;
		Sistema.instancia.getListRank().Add(objRankings);
	}

	/// <summary>
	/// Empties the results, goals and status lists and zeroes the score and round. The ranking list
	/// is kept, so saved entries survive a new game.
	/// </summary>
	public void zerarDados(){

		Sistema.instancia.getList().RemoveRange(0, Sistema.instancia.getList().Count);
		Sistema.instancia.getListgol().RemoveRange(0, Sistema.instancia.getListgol().Count);
		Sistema.instancia.getListStatus().RemoveRange(0, Sistema.instancia.getListStatus().Count);
		Sistema.instancia.Pontos = 0;
		Sistema.instancia.Rodada = 0;
	}
	/// <summary>
	/// Returns true only when a &gt; b, and stores a in vencedor.
	/// </summary>
	public bool win (int a, int b) {
		if (a > b && a != b) {
			vencedor = a;
			return true;
		} else {
			return false;
		}
	}
	
	public bool lose (int a, int b) {
		if (a < b && a != b) {
			perdedor = a;
			return true;
		} else {
			return false;
		}
	}
	
	public bool empatou (int a, int b) {
		if (a == b) {
			empate = a;
			return true;
		} else {
			return false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

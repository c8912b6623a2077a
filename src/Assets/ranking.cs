/*
 * One ranking entry: the points total and the rounds played when it was saved, which ExibirRanking
 * averages.
 */
using UnityEngine;

public class ranking : MonoBehaviour {

	int pontosR;
	int rodadaR;

	public int PontosR
	{
		get{ return pontosR;}
		set{ pontosR = value;}
	}

	public int RodadaR
	{
		get{ return rodadaR;}
		set{ rodadaR = value;}
	}



}

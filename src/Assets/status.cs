/*
 * Holds the player's two guesses for one round, each 'Casa', 'Fora' or 'Empate', as set by
 * selecionarTime.
 */
using UnityEngine;

public class status : MonoBehaviour {

	private string statusone, statustwo;

	public string Statusone
	{
		get{ return statusone;}
		set{ statusone = value;}
	}

	public string Statustwo
	{
		get{ return statustwo;}
		set{ statustwo = value;}
	}
}

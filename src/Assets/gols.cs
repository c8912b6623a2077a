/*
 * Holds one round's goal counts: Gol1 and Gol2 for the first match, and Gol3 and Gol4 for the
 * second. cronometro writes them and ExibirResultados reads them.
 */
using UnityEngine;

public class gols : MonoBehaviour {

	private int gol1, gol2, gol3, gol4;

	public int Gol1{
		get{ return gol1;}
		set{ gol1 = value;}
	}
	public int Gol2{
		get{ return gol2;}
		set{gol2 = value;}
	}
	public int Gol3{
		get{ return gol3;}
		set{gol3 = value;}
	}
	public int Gol4{
		get{ return gol4;}
		set{gol4 = value;}
	}


}

/*
 * Holds the four team names of one round: Time1 and Time2 for the first match, and Time3 and Time4
 * for the second. BotaoJogar writes them and ExibirResultados reads them.
 */
using UnityEngine;

public class Resultado : MonoBehaviour {

	private string time1;
	private string time2;
	private string time3;
	private string time4;




	public string Time1
	{
		get{ return time1;}
		set{ time1 = value;}
	}
	public string Time2
	{
		get{ return time2;}
		set{ time2 = value;}
	}
	public string Time3
	{
		get{ return time3;}
		set{ time3 = value;}
	}
	public string Time4
	{
		get{ return time4;}
		set{ time4 = value;}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

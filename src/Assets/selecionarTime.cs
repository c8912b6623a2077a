/*
 * Collects the player's guess for each of the two matches. Four toggles mark the first and second
 * team of each match. status turns each pair into 'Casa' (first team only), 'Fora' (second only),
 * 'Empate' (both) or '...' (neither). Update enables the whistle button only when both matches
 * have a pick, and locks every button once pressionandoApito has been called. options stores the
 * current labels as a status entry in Sistema.
 */
using UnityEngine;
using UnityEngine.UI;

public class selecionarTime : MonoBehaviour {

	public Text status1;
	public Text status2;

	public Button t1;
	public Button t2;
	public Button t3;
	public Button t4;
	public Button apito;
	public Button next;

	bool time1, time2, time3, time4;
	public bool pressionando;


	public void presionar1()
	{
		time1 = !time1;
	}
	
	public void pressionar2()
	{
		time2 = !time2;
	}
	
	public void presionar3()
	{
		time3 = !time3;
	}
	
	public void pressionar4()
	{
		time4 = !time4;
	}
	/// <summary>
	/// Example: with time1 and time2 both on, the first match shows 'Empate'.
	/// </summary>
	public void status(){

		if (time1 && !time2) {
			status1.text = "Casa";
		} else if (time1 && time2) {
			status1.text = "Empate";
		}
		if (!time1 && time2) {
			status1.text = "Fora";
		}
		if (!time1 && !time2) {
			status1.text = "...";
		}

		if (time3 && !time4) {
			status2.text = "Casa";
		} else if (time3 && time4) {
			status2.text = "Empate";
		}
		if (!time3 && time4) {
			status2.text = "Fora";
		}
		if (!time3 && !time4) {
			status2.text = "...";
		}
		
	}
	/// <summary>
	/// A '...' label matches none of the checks, so that field stays unset.
	/// </summary>
	public void options()
	{
		status objStatus = new status ();
		
		if (status1.text.Equals ("Casa")) {
			objStatus.Statusone = "Casa";
		}
		if (status1.text.Equals ("Fora")) {
			objStatus.Statusone = "Fora";	
		}
		if (status1.text.Equals ("Empate")) {
			objStatus.Statusone = "Empate";
		}
		
		if (status2.text.Equals ("Casa")) {
			objStatus.Statustwo = "Casa";
		}
		if (status2.text.Equals ("Fora")) {
			objStatus.Statustwo = "Fora";
		}
		if (status2.text.Equals ("Empate")) {
			objStatus.Statustwo = "Empate";		
		}
		
		Sistema.instancia.getListStatus().Add(objStatus);
		
	}
	public void pressionandoApito()
	{
		pressionando = true;
	}
	// Use this for initialization
	void Start () {

		apito.interactable = false;

	}
	
	// Update is called once per frame
	void Update () {

		// The labels are refreshed every frame, whichever branch runs.
		if ((time1 || time2) && (time3 || time4)) {

				apito.interactable = true;
				status ();

		}else
		{
			apito.interactable = false;
			status();

		}

		// Runs after the check above on every frame, so once pressionando is set the whistle stays
		// disabled.
		if (pressionando) {
			t1.interactable = false;
			t2.interactable = false;
			t3.interactable = false;
			t4.interactable = false;
			
			apito.interactable = false;

			status();
		}

			
	}
}

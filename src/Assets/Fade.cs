using UnityEngine;

public class Fade : MonoBehaviour {

	private float tempo;
	private float tempoFade;
	public Texture texturaFade;

	bool FadeOut;
	bool FadeIn = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (FadeIn || FadeOut) {
				tempo += Time.deltaTime;
			}


	}
	void OnGUI()
	{
		if (FadeIn) {

				}
			// Once elapsed time exceeds tempoFade, the fade-in ends and the timer restarts from
			// zero.
			if (tempo > tempoFade) {
				tempo = 0;
				FadeIn = false;
			}

	}

	
	
}

/*
 * Scrolls this renderer's main texture sideways. The offset grows by 0.01 per physics step and is
 * scaled by velocidade.
 */
using UnityEngine;

public class moveOfSet : MonoBehaviour {

	private Material materialAtual;
	public float velocidade;

	private float offset;

	void Start(){
		materialAtual = GetComponent<Renderer> ().material;
	}


	void FixedUpdate(){

		offset += 0.01f;
		materialAtual.SetTextureOffset ("_MainTex", new Vector2 (offset * velocidade, 0));

	}

}

using UnityEngine;
using UnityEngine.UI;

public class Prototipo : MonoBehaviour {

	public Button butao;
	public bool pressionado;

	// Use this for initialization
	void Start () {
		butao = gameObject.GetComponent<Button> ();
	}
	
	public void pressionadoButton(){

		ColorBlock meubotao = butao.colors;

		pressionado = !pressionado;

		if (pressionado) {

			meubotao.highlightedColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);
			meubotao.normalColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);
			meubotao.pressedColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);
			meubotao.disabledColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);

			butao.colors = meubotao;

		
		}else if (!pressionado) {

			meubotao.highlightedColor = Color.white;
			meubotao.normalColor = Color.white;
			meubotao.pressedColor = Color.white;
			meubotao.disabledColor = new Color (200f / 255f, 200f / 255f, 200f / 255f, 128f / 255f);

			butao.colors = meubotao;

		
				}
				
			}

	public void RGBAToUnity(string Hex){
		Color cor;
		cor = new Color ();
		ColorUtility.TryParseHtmlString (Hex, out cor);
		print (cor);
	}
}

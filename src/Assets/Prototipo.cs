/*
 * Makes a button act as a toggle. Each call to pressionadoButton flips pressionado and switches
 * the button's colour block between one fixed RGB colour and white. RGBAToUnity parses an HTML
 * colour string and prints the result.
 */
using UnityEngine;
using UnityEngine.UI;

public class Prototipo : MonoBehaviour {

	public Button butao;
	public bool pressionado;

	// Use this for initialization
	void Start () {
		// Takes the Button on this same GameObject, replacing any value set in the inspector.
		butao = gameObject.GetComponent<Button> ();
	}
	
	public void pressionadoButton(){

		// ColorBlock is a struct, so changes to this copy apply only when it is assigned back to
		// butao.colors.
		ColorBlock cores = butao.colors;

		pressionado = !pressionado;

		if (pressionado) {

			cores.highlightedColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);
			cores.normalColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);
			cores.pressedColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);
			cores.disabledColor = new Color (16f / 255f, 108f / 255f, 146f / 255f);

			butao.colors = cores;

		
		}else if (!pressionado) {

			cores.highlightedColor = Color.white;
			cores.normalColor = Color.white;
			cores.pressedColor = Color.white;
			cores.disabledColor = new Color (200f / 255f, 200f / 255f, 200f / 255f, 128f / 255f);

			butao.colors = cores;

		
				}
				
			}

	public void RGBAToUnity(string Hex){
		Color cor;
		// The return value is not checked, so cor is printed whether or not parsing succeeded.
		ColorUtility.TryParseHtmlString (Hex, out cor);
		print (cor);
	}
}

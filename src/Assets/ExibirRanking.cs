/*
 * Shows the top three saved ranking entries, ordered by points per round. The field initializers
 * read the size of Sistema's ranking list, so Sistema.instancia must already exist when this
 * component is created. Start computes each entry's average, sorts the three parallel arrays
 * together in descending order, and writes the rounds and points of the first three places.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExibirRanking : MonoBehaviour {

	public Text rod1;
	public Text rod2;
	public Text rod3;
	
	public Text point1;
	public Text point2;
	public Text point3;

	float[] media = new float[Sistema.instancia.getListRank().Count];
	int[] rod = new int[Sistema.instancia.getListRank().Count];
	int[] point = new int[Sistema.instancia.getListRank().Count];

	public void ordenarRank () {
		

	}

	// Use this for initialization
	void Start () {
		for (int i = 0; i < media.Length; i++) {
			// The cast to float comes before the division so the average keeps its fraction; for
			// example, 15 points over 4 rounds gives 3.75.
			media [i] = (float) Sistema.instancia.getListRank () [i].PontosR / Sistema.instancia.getListRank () [i].RodadaR;

				rod[i] = Sistema.instancia.getListRank()[i].RodadaR;
				point[i] = Sistema.instancia.getListRank()[i].PontosR;

		}

			for (int i = 0; i < Sistema.instancia.getListRank().Count; i++) {
				for (int j = 0; j < Sistema.instancia.getListRank().Count; j++) {
					// Swapping whenever media[i] exceeds media[j] across every pair leaves the
					// arrays in descending order. rod and point are swapped together with media so
					// they stay aligned.
					if (media [i] > media [j]) {
						float temp = media [j];
						media [j] = media [i];
						media [i] = temp;

						int temp2 = rod [j];
						rod [j] = rod [i];
						rod [i] = temp2;

						int temp3 = point [j];
						point [j] = point [i];
						point [i] = temp3;
					}
				}
			}

		// With fewer than three entries the index throws, and the empty catch leaves that row's
		// labels as they were.
		try{
			rod1.text = rod[0].ToString();
			point1.text = point[0].ToString();
		}
		catch{
		
		}

		try{
			rod2.text = rod[1].ToString();
			point2.text = point[1].ToString();
		}
		catch{
			
		}

		try{
			rod3.text = rod[2].ToString();
			point3.text = point[2].ToString();
		}
		catch{
			
		}

	}
	
	// Update is called once per frame
	void Update () {

	}
}

/*
 * Picks four different entries from the shared team-name array for the two matches of a round,
 * shows them in the time1 to time4 labels and records them in a Resultado. Start fills the names
 * in Sistema, draws four random indices, and then moves the third and fourth indices until they
 * differ from each other and from the first pair. gerarTimes appends that Resultado to Sistema's
 * results list, so it must run after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotaoJogar : MonoBehaviour {
	
	public Text time1, time2, time3, time4;
	public Button btnTime1, btnTime2, btnTime3, btnTime4;
	public Text gols1, gols2, gols3, gols4;
	public Text tempo1, tempo2;

	Resultado resultado = new Resultado ();
		
	  void Start () {
		// Must run before getTimes is read, because the names are only written into the array
		// here.
		Sistema.instancia.nomesTimes ();
		int[] randomTime = new int[4];

		for (int i = 0; i < 4; i++) {
			// The integer overload of Random.Range excludes its upper bound, so each index falls
			// in 0 to 18.
			randomTime [i] = Random.Range (0, 19);
		}

        int n1;
        int n2;

        //time 0
        n1 = randomTime[0];
        n2 = randomTime[1];
  
        // The draws never exceed 18, so a collision always takes the n1 + 1 branch; for example, 7
        // and 7 become 8 against 7.
        if (n1 != n2) 
        {

            time1.text = Sistema.instancia.getTimes()[n1];
            time2.text = Sistema.instancia.getTimes()[n2];

			resultado.Time1 = Sistema.instancia.getTimes () [n1];
			resultado.Time2 = Sistema.instancia.getTimes () [n2];
 

        }else if(n1 == n2 && n1 != 19)
        {
            n1 += 1;
            time1.text = Sistema.instancia.getTimes()[n1];
            time2.text = Sistema.instancia.getTimes()[n2];

				resultado.Time1 = Sistema.instancia.getTimes () [n1];
				resultado.Time2 = Sistema.instancia.getTimes () [n2];
        }
        else if(n1 == n2 && n1 != 0)
        {
            n1 -= 1;
            time1.text = Sistema.instancia.getTimes()[n1];
            time2.text = Sistema.instancia.getTimes()[n2];

				resultado.Time1 = Sistema.instancia.getTimes () [n1];
				resultado.Time2 = Sistema.instancia.getTimes () [n2];
        }
        
            //time 1 
        bool overRange = false;
        int n3 = randomTime[2];
        int n4 = randomTime[3];

        // The second match keeps its draws only when all four indices differ; otherwise n3 and
        // then n4 are adjusted below.
        if (n3 != n4 && n3 != n1 && n3 != n2 && n4 != n1 && n4 != n2)
        {

            time3.text = Sistema.instancia.getTimes()[n3];
            time4.text = Sistema.instancia.getTimes()[n4];

				resultado.Time3 = Sistema.instancia.getTimes () [n3];
				resultado.Time4 = Sistema.instancia.getTimes () [n4];
        }
        else
        {
	
		// n3 climbs by one until it clears n4, n1 and n2, and once it reaches 19 the inner loop
		// walks it down instead. For example, n1=3, n2=4, n3=3 and n4=9 end with n3=5.
		while (n3 == n4 || n3 == n1 || n3 == n2)
            {
                n3 += 1;

                if (n3 >= 19)
                {
                    overRange = true;
                }

                if (overRange)
                {

                    while (n3 == n4 || n3 == n1 || n3 == n2)
                    {
                        n3 -= 1;
                        if (n3 <= 0)
                        {
                            overRange = false;
                        }
                    }

                }

            }

            overRange = false;
            time3.text = Sistema.instancia.getTimes()[n3];

            // The same search is run for n4, which must differ from the final n3 and from n1 and
            // n2.
            while (n3 == n4 || n4 == n1 || n4 == n2)
            {
                n4 += 1;

                if (n4 >= 19)
                {
                    overRange = true;
                }

                if (overRange)
                {

                    while (n3 == n4 || n4 == n1 || n4 == n2)
                    {
                        n4 -= 1;
                        if (n4 <= 0)
                        {
                            overRange = false;
                        }
                    }

                }

            }

            overRange = false;
            time4.text = Sistema.instancia.getTimes()[n4];

				resultado.Time3 = Sistema.instancia.getTimes () [n3];
				resultado.Time4 = Sistema.instancia.getTimes () [n4];

        }

    }
    /// <summary>
    /// Appends the Resultado filled in Start to Sistema's list, which ExibirResultados later reads
    /// by round.
    /// </summary>
    public void gerarTimes()
		{
		Sistema.instancia.getList ().Add (resultado);
		} 
	
	void Update () {
		
	}
}

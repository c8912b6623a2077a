/*
 * Tests that drive the game through the same commands as the console loop: a button name or a
 * number of seconds goes to Jogo.Executar, and the checks read Text components by object name, the
 * Jogo.Tela dump and Sistema's lists. Each test starts from a fresh engine built by the
 * constructor. Some tests skip play by writing a round straight into Sistema and loading
 * nextJogar. Where the outcome rests on random values, the checks are ranges or agreement between
 * stored and shown values.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// o estado do motor é estático: um teste por vez, cada um de um início novo
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JogoTestes {

	/// <summary>
	/// xUnit makes a new instance for each Fact, so this runs before every test. Sistema.instancia
	/// is static and Engine.Reset does not touch it, so it is cleared before Iniciar builds home.
	/// </summary>
	public JogoTestes () {
		Sistema.instancia = null;
		Jogo.Iniciar ();
	}

	/// <summary>
	/// A number advances game time by about that many seconds at 0.02 per frame, so "3" is about
	/// 150 frames. A name presses the first shown button with that name and runs a frame. An
	/// unknown name does nothing.
	/// </summary>
	static void Jogar (params string[] comandos) {
		foreach (string comando in comandos) {
			Jogo.Executar (comando);
		}
	}

	/// <summary>
	/// First throws when no shown Text has this name, so reading a field also asserts that it
	/// exists in the active scene.
	/// </summary>
	static string Texto (string nome) {
		return Object.FindObjectsOfType<Text> ().First (t => t.gameObject.name == nome).text;
	}

	static string[] Textos (params string[] nomes) {
		return nomes.Select (Texto).ToArray ();
	}

	static string Cena () {
		return SceneManager.GetActiveScene ().name;
	}

	/// <summary>
	/// The ranking list is not checked, so a saved ranking may survive this reset.
	/// </summary>
	static void RodadaZerada () {
		Assert.Equal ("home", Cena ());
		Assert.Empty (Sistema.instancia.getList ());
		Assert.Empty (Sistema.instancia.getListgol ());
		Assert.Empty (Sistema.instancia.getListStatus ());
		Assert.Equal (0, Sistema.instancia.Pontos);
		Assert.Equal (0, Sistema.instancia.Rodada);
	}

	// uma rodada com gols e palpites conhecidos, e a tela de resultados
	static void Resultados (int gol1, int gol2, int gol3, int gol4, string palpite1, string palpite2) {
		// The first Frame performs the load and builds the scene. The second runs the new scripts'
		// Start, as Jogo.Quadro does.
		Sistema.instancia.Rodada++;
		Sistema.instancia.getList ().Add (new Resultado { Time1 = "A", Time2 = "B", Time3 = "C", Time4 = "D" });
		Sistema.instancia.getListgol ().Add (new gols { Gol1 = gol1, Gol2 = gol2, Gol3 = gol3, Gol4 = gol4 });
		Sistema.instancia.getListStatus ().Add (new status { Statusone = palpite1, Statustwo = palpite2 });
		SceneManager.LoadScene ("nextJogar");
		Engine.Frame ();
		Engine.Frame ();
	}

	[Fact]
	public void Home_GuardaUmSoSistemaEMoveOFundo () {
		// "1" is 50 frames, so the background offset must have grown. FadeIn is private and is
		// read by reflection.
		Sistema sistema = Sistema.instancia;
		string tela = Jogo.Tela ();
		Assert.Contains ("[jogar] ativo", tela);
		Assert.Contains ("[ranking] ativo", tela);
		Assert.Contains ("[sair] ativo", tela);
		Material fundo = Object.FindObjectsOfType<Renderer> ().Single ().material;
		float antes = fundo.GetTextureOffset ("_MainTex").x;
		Jogar ("1");
		Assert.True (fundo.GetTextureOffset ("_MainTex").x > antes);
		Fade fade = Object.FindObjectsOfType<Fade> ().Single ();
		Assert.False ((bool) typeof (Fade).GetField ("FadeIn", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (fade));

		Jogar ("ranking", "voltar");
		Assert.Equal ("home", Cena ());
		// Going to ranking and back must keep the same Sistema object and leave exactly one alive.
		Assert.Same (sistema, Sistema.instancia);
		Assert.Single (Object.FindObjectsOfType<Sistema> ());
	}

	[Fact]
	public void Rodada_SobeUmEAbreOJogo () {
		Jogar ("jogar");
		Assert.Equal ("rodada", Cena ());
		Assert.Equal ("1", Texto ("numeroRodada"));
		// After 2 seconds the round screen is still up and after 3 it has gone to jogar, so the
		// switch falls between them.
		Jogar ("2");
		Assert.Equal ("rodada", Cena ());
		Jogar ("1");
		Assert.Equal ("jogar", Cena ());
	}

	[Fact]
	public void Jogar_QuatroTimesDiferentesGuardadosNoApito () {
		// The wait of 3 seconds lets rodada hand over to jogar before the teams are read.
		Jogar ("jogar", "3");
		string[] times = Textos ("time1", "time2", "time3", "time4");
		Assert.Equal (4, times.Distinct ().Count ());
		Assert.All (times, time => Assert.Contains (time, Sistema.instancia.getTimes ()));
		Jogar ("t1", "t3", "apito");
		Resultado resultado = Sistema.instancia.getList ().Single ();
		Assert.Equal (times, new[] { resultado.Time1, resultado.Time2, resultado.Time3, resultado.Time4 });
	}

	[Fact]
	public void Palpites_MudamRotuloCorEApito () {
		Jogar ("jogar", "3");
		Assert.Equal (new[] { "...", "..." }, Textos ("status1", "status2"));
		// t1 and t2 both set status1: one press of t1 gives Casa, then t2 gives Empate, then t1
		// gives Fora. Apito turns active only once both guesses are set, and a second t4 press
		// turns it inactive again.
		Jogar ("t1");
		Assert.Equal ("Casa", Texto ("status1"));
		Assert.Contains ("[t1] ativo RGBA(0.063, 0.424, 0.573, 1.000)", Jogo.Tela ());
		Assert.Contains ("[apito] inativo", Jogo.Tela ());
		Jogar ("t2");
		Assert.Equal ("Empate", Texto ("status1"));
		Jogar ("t1");
		Assert.Equal ("Fora", Texto ("status1"));
		Assert.Contains ("[t1] ativo RGBA(1.000, 1.000, 1.000, 1.000)", Jogo.Tela ());
		Jogar ("t4");
		Assert.Equal ("Fora", Texto ("status2"));
		Assert.Contains ("[apito] ativo", Jogo.Tela ());
		Jogar ("t4");
		Assert.Contains ("[apito] inativo", Jogo.Tela ());
	}

	[Fact]
	public void Partida_CorreAte90EGuardaOsGols () {
		// After the whistle the team buttons and apito are inactive. One second in, the clock is
		// mid-match, and by five seconds both displays read Fim.
		Jogar ("jogar", "3", "t1", "t4", "apito");
		Assert.Contains ("[t1] inativo", Jogo.Tela ());
		Assert.Contains ("[apito] inativo", Jogo.Tela ());
		status palpites = Sistema.instancia.getListStatus ().Single ();
		Assert.Equal (new[] { "Casa", "Fora" }, new[] { palpites.Statusone, palpites.Statustwo });
		Jogar ("1");
		Assert.InRange (int.Parse (Texto ("displayContagem")), 1, 89);
		Jogar ("4");
		Assert.Equal (new[] { "Fim", "Fim" }, Textos ("displayContagem", "displayContagem1"));
		gols gols = Sistema.instancia.getListgol ().Single ();
		int[] placar = { gols.Gol1, gols.Gol2, gols.Gol3, gols.Gol4 };
		Assert.Equal (placar.Select (gol => gol.ToString ()), Textos ("gol1", "gol2", "gol3", "gol4"));
		Assert.All (placar, gol => Assert.InRange (gol, 0, 5));
		// Two more seconds after Fim carry the game to the results scene.
		Jogar ("2");
		Assert.Equal ("nextJogar", Cena ());
	}

	[Fact]
	public void Pausa_ParaORelogioEContinuaOuSai () {
		// "voltar" pauses: the sim/nao panel shows and the clock stays frozen until "nao" hides
		// it. Then "voltar", "sim" leaves for home with the round cleared.
		Jogar ("jogar", "3", "t1", "t3", "apito", "1", "voltar");
		string parado = Texto ("displayContagem");
		Assert.Contains ("[sim] ativo", Jogo.Tela ());
		Jogar ("1");
		Assert.Equal (parado, Texto ("displayContagem"));
		Jogar ("nao", "1");
		Assert.DoesNotContain ("[sim]", Jogo.Tela ());
		Assert.NotEqual (parado, Texto ("displayContagem"));
		Jogar ("voltar", "sim");
		RodadaZerada ();
	}

	[Fact]
	public void Resultados_MostramTimesVencedorEPontos () {
		// The score of 2 to 1 with the guess Casa is a hit and the score of 1 to 1 with Fora is a
		// miss, so one hit gives 5 points.
		Resultados (2, 1, 1, 1, "Casa", "Fora");
		Assert.Equal (new[] { "A", "B", "C", "D" }, Textos ("rtime1", "rtime2", "rtime3", "rtime4"));
		Assert.Equal (new[] { "Vencedor: A", "Acertou !", "O jogo empatou", "Errou", "5 Pontos" }, Textos ("resultado1", "status1", "resultado2", "status2", "pontos"));
	}

	[Fact]
	public void Resultados_VitoriaDerrotaEEmpateCertosEErrados () {
		// Pontos accumulates in Sistema across calls. Each round here has exactly one hit, so the
		// total goes 5, 10, 15, 20, 25.
		Resultados (0, 2, 3, 0, "Fora", "Fora");
		Assert.Equal (new[] { "Vencedor: B", "Acertou !", "Vencedor: C", "Errou", "5 Pontos" }, Textos ("resultado1", "status1", "resultado2", "status2", "pontos"));
		Resultados (1, 1, 0, 1, "Empate", "Casa");
		Assert.Equal (new[] { " O jogo empatou", "Acertou !", "Vencedor: D", "Errou", "10 Pontos" }, Textos ("resultado1", "status1", "resultado2", "status2", "pontos"));
		Resultados (0, 1, 1, 0, "Casa", "Casa");
		Assert.Equal (new[] { "Errou", "Acertou !", "15 Pontos" }, Textos ("status1", "status2", "pontos"));
		Resultados (2, 2, 0, 3, "Fora", "Fora");
		Assert.Equal (new[] { "Errou", "Acertou !", "20 Pontos" }, Textos ("status1", "status2", "pontos"));
		Resultados (3, 0, 2, 2, "Empate", "Empate");
		Assert.Equal (new[] { "Errou", "Acertou !", "25 Pontos" }, Textos ("status1", "status2", "pontos"));
	}

	[Fact]
	public void DepoisDosResultados_ProximaRodadaESalvar () {
		// Seven seconds cover the whole match and the pause after Fim. Salvar stores the points
		// with 2 rounds, then opens ranking.
		Jogar ("jogar", "3", "t1", "t3", "apito", "7");
		Assert.Equal ("nextJogar", Cena ());
		Jogar ("proxima");
		Assert.Equal ("2", Texto ("numeroRodada"));
		Jogar ("3", "t2", "t4", "apito", "7");
		Assert.Equal (Sistema.instancia.Pontos + " Pontos", Texto ("pontos"));
		int pontos = Sistema.instancia.Pontos;
		Jogar ("salvar");
		Assert.Equal ("ranking", Cena ());
		ranking salvo = Sistema.instancia.getListRank ().Single ();
		Assert.Equal (new[] { pontos, 2 }, new[] { salvo.PontosR, salvo.RodadaR });
		Jogar ("voltar");
		RodadaZerada ();
	}

	[Fact]
	public void VoltarDosResultados_PerguntaEVaiParaHome () {
		Resultados (1, 0, 0, 0, "Casa", "Empate");
		Jogar ("voltar");
		Assert.Contains ("[sim] ativo", Jogo.Tela ());
		Jogar ("nao");
		Assert.DoesNotContain ("[sim]", Jogo.Tela ());
		Assert.Equal ("nextJogar", Cena ());
		Jogar ("voltar", "sim");
		RodadaZerada ();
	}

	[Fact]
	public void Ranking_OsTresMelhoresPorPontosPorRodada () {
		// With equal points, the entry with fewer rounds is listed first. Empty slots stay "".
		// With four entries only the top three show, and 5 points in 4 rounds drops out.
		Sistema.instancia.getListRank ().Add (new ranking { PontosR = 5, RodadaR = 4 });
		Sistema.instancia.getListRank ().Add (new ranking { PontosR = 5, RodadaR = 3 });
		Jogar ("ranking");
		Assert.Equal (new[] { "3", "5", "4", "5", "", "" }, Textos ("rod1", "point1", "rod2", "point2", "rod3", "point3"));
		Jogar ("voltar");
		Assert.Equal ("home", Cena ());
		Sistema.instancia.getListRank ().Add (new ranking { PontosR = 25, RodadaR = 3 });
		Sistema.instancia.getListRank ().Add (new ranking { PontosR = 35, RodadaR = 4 });
		Jogar ("ranking");
		Assert.Equal (new[] { "4", "35", "3", "25", "3", "5" }, Textos ("rod1", "point1", "rod2", "point2", "rod3", "point3"));
	}

	[Fact]
	public void Sair_EncerraOJogo () {
		bool encerrou = false;
		System.Action fim = () => encerrou = true;
		// Application.quitting is static, so the handler is removed before the assert and no later
		// test keeps it.
		Application.quitting += fim;
		Jogar ("sair");
		Application.quitting -= fim;
		Assert.True (encerrou);
	}

	[Fact]
	public void RGBAToUnity_RegistraACorOuACorVazia () {
		// MonoBehaviour.print writes to Console.Error, so the log is captured in a StringWriter.
		// "azul" fails to parse and logs the all-zero colour. "#106C92" logs the same colour that
		// t1 shows after a press.
		TextWriter erro = System.Console.Error;
		StringWriter log = new StringWriter ();
		System.Console.SetError (log);
		new Prototipo ().RGBAToUnity ("#106C92");
		new Prototipo ().RGBAToUnity ("azul");
		System.Console.SetError (erro);
		Assert.Equal ("RGBA(0.063, 0.424, 0.573, 1.000)\nRGBA(0.000, 0.000, 0.000, 0.000)\n", log.ToString ());
	}
}

// O início do jogo: faz a parte do Unity, que os arquivos de cena fariam. Monta as cinco cenas com os
// scripts, roda os quadros do motor substituto (stubs/) e lê comandos digitados, um por linha: o nome
// de um botão clica nele, um número espera esses segundos de tempo de jogo. Depois de cada um, a tela.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Jogo {

	/// <summary>
	/// Names matter: commands, the screen and the tests find objects by them.
	/// </summary>
	static T Novo<T> (string nome) where T : Component, new() {
		return new GameObject (nome).AddComponent<T> ();
	}

	// um Text para cada campo nomeado do script, com o nome do campo
	static void Textos (MonoBehaviour script, params string[] campos) {
		foreach (string campo in campos) {
			// The field must be public and named exactly as given, or GetField gives null and
			// SetValue throws.
			script.GetType ().GetField (campo).SetValue (script, Novo<Text> (campo));
		}
	}

	static Button Botao (string nome, params UnityAction[] acoes) {
		Button botao = Novo<Button> (nome);
		foreach (UnityAction acao in acoes) {
			botao.onClick.AddListener (acao);
		}
		return botao;
	}

	// cada botão de time leva o seu Prototipo, que muda a sua cor
	static Button BotaoTime (string nome, UnityAction acao) {
		Button botao = Botao (nome, acao);
		// Added after acao, so on a click the team choice runs before the colour change.
		botao.onClick.AddListener (botao.gameObject.AddComponent<Prototipo> ().pressionadoButton);
		return botao;
	}

	// o painel GO, com os botões sim e nao dentro dele
	static GameObject Painel (UnityAction sim, UnityAction nao) {
		GameObject painel = new GameObject ("GO");
		// Parenting hides sim and nao whenever GO is hidden, so they can then be neither clicked
		// nor shown.
		Botao ("sim", sim).gameObject.transform.parent = painel.transform;
		Botao ("nao", nao).gameObject.transform.parent = painel.transform;
		return painel;
	}

	public static Dictionary<string, System.Action> cenas = new Dictionary<string, System.Action> {
		{ "home", () => {
			Novo<Sistema> ("Sistema");
			comandoBasico comando = Novo<comandoBasico> ("comandoBasico");
			Botao ("jogar", () => comando.carregarCena ("rodada"));
			Botao ("ranking", () => comando.carregarCena ("ranking"));
			Botao ("sair", Novo<Sair> ("Sair").saindo);
			GameObject fundo = new GameObject ("fundo");
			fundo.AddComponent<Renderer> ();
			fundo.AddComponent<moveOfSet> ().velocidade = 1f;
			Novo<Fade> ("Fade").texturaFade = new Texture ();
		} },
		{ "rodada", () => {
			Textos (Novo<cenaTransition> ("cenaTransition"), "numeroRodada");
		} },
		{ "jogar", () => {
			BotaoJogar jogar = Novo<BotaoJogar> ("BotaoJogar");
			selecionarTime selecao = Novo<selecionarTime> ("selecionarTime");
			cronometro relogio = Novo<cronometro> ("cronometro");
			Textos (relogio, "displayContagem", "displayContagem1");
			Textos (jogar, "time1", "time2", "time3", "time4");
			Textos (relogio, "gol1", "gol2", "gol3", "gol4");
			Textos (selecao, "status1", "status2");
			selecao.t1 = BotaoTime ("t1", selecao.presionar1);
			selecao.t2 = BotaoTime ("t2", selecao.pressionar2);
			selecao.t3 = BotaoTime ("t3", selecao.presionar3);
			selecao.t4 = BotaoTime ("t4", selecao.pressionar4);
			// One click runs these in the order given; a disabled apito runs none of them.
			selecao.apito = relogio.apito = Botao ("apito", selecao.pressionandoApito, selecao.options, jogar.gerarTimes, relogio.pressiona, relogio.pressionandoApito);
			relogio.btBack = Botao ("voltar", relogio.voltar);
			relogio.GO = Painel (relogio.sair, relogio.cancelar);
		} },
		{ "nextJogar", () => {
			ExibirResultados resultados = Novo<ExibirResultados> ("ExibirResultados");
			Textos (resultados, "rtime1", "rtime2", "resultado1", "status1", "rtime3", "rtime4", "resultado2", "status2", "pontos");
			comandoBasico comando = Novo<comandoBasico> ("comandoBasico");
			Botao ("proxima", () => comando.carregarCena ("rodada"));
			Botao ("salvar", resultados.salvarRanking, resultados.zerarDados, () => comando.carregarCena ("ranking"));
			btnVoltar voltar = Novo<btnVoltar> ("btnVoltar");
			Botao ("voltar", voltar.voltar);
			voltar.GO = Painel (voltar.sair, voltar.cancelar);
		} },
		{ "ranking", () => {
			Textos (Novo<ExibirRanking> ("ExibirRanking"), "rod1", "point1", "rod2", "point2", "rod3", "point3");
			comandoBasico comando = Novo<comandoBasico> ("comandoBasico");
			Botao ("voltar", () => comando.carregarCena ("home"));
		} },
	};

	public static void Iniciar () {
		// Clears the static engine state, so a second call starts from nothing.
		Engine.Reset ();
		Engine.scenes = cenas;
		SceneManager.LoadScene ("home");
		Quadro ();
	}

	// um quadro, e mais um quando ele carregou uma cena, para que o Start dela tenha rodado
	static void Quadro () {
		if (Engine.Frame ()) {
			Engine.Frame ();
		}
	}

	public static void Executar (string comando) {
		float segundos;
		if (float.TryParse (comando, NumberStyles.Float, CultureInfo.InvariantCulture, out segundos)) {
			// Whole frames of 0.02 s: "1" gives 50 and "0.5" gives 25; zero or a negative number
			// gives none. A frame that loads a scene adds one more.
			for (int i = 0; i < segundos / Time.deltaTime; i++) {
				Quadro ();
			}
			return;
		}
		// Only shown, live buttons count; with two of the same name the older one wins. An unknown
		// command changes nothing.
		Button botao = System.Array.Find (Object.FindObjectsOfType<Button> (), b => b.gameObject.name == comando);
		if (botao != null) {
			botao.Press ();
			Quadro ();
		}
	}

	public static string Tela () {
		// Texts, then buttons, then backgrounds, each in the order they were made.
		StringBuilder tela = new StringBuilder ("== " + SceneManager.GetActiveScene ().name + "\n");
		foreach (Text texto in Object.FindObjectsOfType<Text> ()) {
			tela.AppendLine (texto.gameObject.name + ": " + texto.text);
		}
		foreach (Button botao in Object.FindObjectsOfType<Button> ()) {
			tela.AppendLine ("[" + botao.gameObject.name + "] " + (botao.interactable ? "ativo " : "inativo ") + botao.colors.normalColor);
		}
		foreach (Renderer fundo in Object.FindObjectsOfType<Renderer> ()) {
			tela.AppendLine (fundo.gameObject.name + ": " + fundo.material.GetTextureOffset ("_MainTex"));
		}
		return tela.ToString ();
	}

	static void Main () {
		bool fim = false;
		// Sair ends the loop, and no screen is printed after it.
		Application.quitting += () => fim = true;
		Iniciar ();
		System.Console.Write (Tela ());
		string linha;
		while (!fim && (linha = System.Console.ReadLine ()) != null) {
			Executar (linha.Trim ());
			if (!fim) {
				System.Console.Write (Tela ());
			}
		}
	}
}

/*
 * The engine's part of the game's scenes: each scene that the scripts load, built in code with the
 * objects, names and tags that the scripts' fields need, and placeholder art (named textures,
 * materials and clips, no images). Prefabs are kept out of the scene.
 */
using UnityEngine;

public static class Cenas
{
	/// <summary>
	/// Maps each scene name to its builder for Motor.abrir; cenafase1 to cenafase12 share one
	/// builder that takes the level number.
	/// </summary>
	public static void registrar ()
	{
		Motor.registrar("cenastart", cenastart);
		Motor.registrar("cenahelp", cenahelp);
		Motor.registrar("cenaloading", cenaloading);
		Motor.registrar("cenamenu", cenamenu);
		for(int n = 1; n <= 12; n++){
			// A copy per pass: the for variable is shared, so without it every lambda would read
			// 13, its value after the loop.
			int fase = n;
			Motor.registrar("cenafase" + n, () => cenafase(fase));
		}
	}

	static void cenastart ()
	{
		// Size 5 is half the view height: 10 units over the 480-pixel camera here, so one unit is
		// 48 pixels.
		camera(5);
		botoes("start", "help", "exit");
		tamanhofonte titulo = new GameObject("titulo").AddComponent<tamanhofonte>();
		titulo.textostart = titulo.gameObject.AddComponent<GUIText>();
		titulo.textostart.text = "Tap start";
		titulo.textostart.fontSize = 30;
		titulo.sequenciatamanho = new int[] { 30, 34, 38, 34 };
		titulo.tempoDuracaoAnimacao = 0.25f;
		playaudio musica = new GameObject("musica").AddComponent<playaudio>();
		musica.somfundo = som("musicastart");
		musica.audio.clip = musica.somfundo;
		musica.audio.loop = true;
	}

	static void cenahelp ()
	{
		camera(5);
		objeto("ajuda", 0, 1, 2, "ajuda");
		botoes("back");
	}

	static void cenaloading ()
	{
		camera(5);
		animapizza pizza = objeto("pizza", 0, 0, 0, "pizza0").AddComponent<animapizza>();
		pizza.pizaObjeto = pizza.transform;
		pizza.sequenciaPizza = texturas("pizza", 10);
		pizza.tempoDuracaoAnimacao = 0.1f;
	}

	static void cenamenu ()
	{
		camera(5);
		// The row box sits at z 1; its icons are children at local z -1, world z 0, so the
		// nearest-hit ray picks an icon before the row.
		GameObject fila = caixa(objeto("fila", 0, 0, 1, "fila"), 80, 6);
		fila.tag = "Draggable";
		fila.AddComponent<dragingmenu>().objeto = fila.transform;
		fila.AddComponent<dragclick>().objeto = fila.transform;
		for(int n = 1; n <= 12; n++){
			GameObject icone = caixa(objeto("fase" + n, 0, 0, 0, "fase" + n), 2, 2);
			icone.transform.parent = fila.transform;
			// Icons go 3 units apart from x -6, fase12 at 27; the view spans about x -8.3 to 8.3,
			// so only fase1 to fase5 lie wholly in view.
			icone.transform.localPosition = new Vector3(-6 + 3 * (n - 1), 0, -1);
			abrefase abre = icone.AddComponent<abrefase>();
			abre.pegaitem = som("pegaitem");
			// The icon's name, fase1 to fase12, has the form cenafase writes into abrefase for the
			// following level.
			abre.faseabrir = icone.name;
			icone.AddComponent<fasesaberta>();
			icone.AddComponent<ratings>().estrelas = texturas("estrelas", 4);
		}
		GameObject pts = new GameObject("pts");
		pts.transform.position = new Vector3(0, 4, 0);
		pts.AddComponent<TextMesh>();
		pts.AddComponent<ptsgeral>().ptsjogo = pts.transform;
	}

	static void cenafase (int n)
	{
		// Size 8 shows y -8 to 8 and about x -13.3 to 13.3.
		GameObject cam = camera(8);
		cam.AddComponent<tremecamera>().camerajogo = cam.GetComponent<Camera>();
		cam.AddComponent<CameraPadrao>();

		animafogo fogo = prefab("fogo", "fogo0").AddComponent<animafogo>();
		fogo.FogoObjeto = fogo.gameObject;
		fogo.sequenciaFogo = texturas("fogo", 5);
		fogo.tempoDuracaoAnimacao = 0.1f;
		// Made once per level and handed to every item prefab's clickitem, so all items share
		// these objects.
		GameObject estrelas = particulas("estrelas"), explosao = particulas("explosao");
		GameObject mais10 = aviso("mais10", "+10"), menos10 = aviso("menos10", "-10");
		Material[] brilhos = { material("estrela0"), material("estrela1"), material("estrela2") };
		// Builds one item prefab: a 1.5 by 1.5 box, a Rigidbody that Motor's physics pulls down by
		// gravity, rotation speed 90, and a clickitem wired to the shared effects.
		GameObject item (string nome)
		{
			GameObject o = caixa(prefab(nome, nome), 1.5f, 1.5f);
			o.AddComponent<Rigidbody>();
			o.AddComponent<itensrodar>().velocidadeRotacao = 90;
			o.AddComponent<moveitens>();
			clickitem c = o.AddComponent<clickitem>();
			c.fogo = fogo.gameObject;
			c.estrelas = estrelas;
			c.explosao = explosao;
			c.mais10 = mais10;
			c.menos10 = menos10;
			c.listaDeMateriais = brilhos;
			c.pegaitem = som("pegaitem");
			c.explosaoaudio = som("explosao");
			c.combosom = som("combo");
			return o;
		}

		configuracaofase config = new GameObject("configuracao").AddComponent<configuracaofase>();
		config.faseatual = "cenafase" + n;
		config.recordfase = "recordfase" + n;
		config.abrefase = "fase" + (n + 1);
		// For n = 3 the names are cenafase3, recordfase3 and fase4, and the next scene is
		// cenafase4; level 12 goes on to cenamenu, and its abrefase fase13 names no menu icon.
		config.proximafase = n < 12 ? "cenafase" + (n + 1) : "cenamenu";
		config.listaDeAmigos = new GameObject[] { item("amigo0"), item("amigo1"), item("amigo2") };
		config.listaDeInimigos = new GameObject[] { item("inimigo0"), item("inimigo1") };
		config.numerodeamigos = 2;
		config.numerooriginal = 2;
		config.tempoLancamentoAmigo = 1.5f;
		config.numerodeinimigos = 1;
		config.tempoLancamentoInimigos = 2.5f;
		config.item1 = 3;
		config.item2 = 3;
		config.item3 = 3;
		// A tap that misses every item lands on the background, whose clickitem breaks the combo.
		GameObject fundo = caixa(objeto("fundo", 0, 0, 50, "fundo"), 40, 24);
		// At z 50 this is the farthest box placed here, behind the panel buttons at world z 32;
		// the effect at z 40 has no collider, so taps pass it.
		fundo.AddComponent<clickitem>();
		config.fundo = fundo.transform;
		config.novofundo = textura("fundo" + n);

		GameObject efeito = objeto("efeito", 0, 0, 40, "efeito0");
		trocaefeitofundo troca = efeito.AddComponent<trocaefeitofundo>();
		troca.textura = texturas("efeito", 3);
		troca.tempoLancamentoAmigo = 3;
		efeito.AddComponent<efeitofundorodar>().velocidadeRotacao = 30;

		tempojogo jogo = new GameObject("jogo").AddComponent<tempojogo>();
		jogo.gameObject.AddComponent<AudioSource>().clip = jogo.somfundo = som("musicafase");
		jogo.guitempo = texto("tempo");
		jogo.guipontos = texto("pontos");
		jogo.guicombo = texto("hits");
		jogo.itemAmigoTexto = new GUIText[] { texto("contador0"), texto("contador1"), texto("contador2") };
		animaestrela combo = prefab("comboobjeto", "brilho0").AddComponent<animaestrela>();
		combo.FogoObjeto = combo.gameObject;
		combo.sequenciaFogo = texturas("brilho", 4);
		combo.tempoDuracaoAnimacao = 0.3f;
		jogo.comboobject = combo.gameObject;
		jogo.comboparticula = particulas("comboparticula");
		jogo.materiaiscombo = new Material[] { material("combo50"), material("combo100"), material("combo200"), material("combo500") };
		jogo.centrojogo = new GameObject("centro").transform;
		// The out parameter gives recordfase and recordfasewin the record text inside the gameover
		// and gamewin panels.
		jogo.gameover = painel("gameover", out jogo.recordfase, "playagain", "exitmenu");
		jogo.gamewin = painel("gamewin", out jogo.recordfasewin, "playagain", "exitmenu", "nextpizza");

		Transform[] pontos = new Transform[9];
		for(int i = 0; i < pontos.Length; i++){
			pontos[i] = new GameObject("lancamento" + i).transform;
			// Nine points, x -10 to 6 in steps of 2 at y -9.5, below the view's bottom at -8;
			// amigos and inimigos share them.
			pontos[i].position = new Vector3(-10 + 2 * i, -9.5f, 0);
		}
		new GameObject("amigos").AddComponent<amigos>().listaDeReferencia = pontos;
		new GameObject("inimigos").AddComponent<inimigos>().listaDeReferencia = pontos;
		// Spans y -13 to -11 under the launch points; with no Rigidbody it is never moved by
		// Motor's physics.
		GameObject chao = caixa(new GameObject("chao"), 60, 2);
		chao.transform.position = new Vector3(0, -12, 0);
		chao.AddComponent<colisorchao>();
	}

	/// <summary>
	/// Panel at z 33, record text at local (4, 8, -1); each tag adds a button of that name and tag
	/// at local x 1, 4.5, 8 and y 5, world z 32.
	/// </summary>
	static Transform painel (string nome, out Transform record, params string[] tags)
	{
		GameObject painel = objeto(nome, 0, 0, 33, nome);
		record = new GameObject("record" + nome).transform;
		record.parent = painel.transform;
		record.localPosition = new Vector3(4, 8, -1);
		record.gameObject.AddComponent<TextMesh>();
		for(int i = 0; i < tags.Length; i++){
			GameObject botao = caixa(objeto(tags[i], 0, 0, 0, tags[i]), 2.5f, 2);
			botao.tag = tags[i];
			botao.transform.parent = painel.transform;
			botao.transform.localPosition = new Vector3(1 + 3.5f * i, 5, -1);
			botao.AddComponent<clickitem>().pegaitem = som("pegaitem");
		}
		return painel.transform;
	}

	// The buttons of the start and help screens, handled by one stargamehelpexit.
	static void botoes (params string[] nomes)
	{
		// Boxes go at x -4 + 4i, y -2: start -4, help 0, exit 4; the help screen's back button
		// lands at -4.
		new GameObject("botoes").AddComponent<stargamehelpexit>().pegaitem = som("pegaitem");
		for(int i = 0; i < nomes.Length; i++){
			caixa(objeto(nomes[i], -4 + 4 * i, -2, 0, nomes[i]), 3, 1.5f);
		}
	}

	/// <summary>
	/// Tagged MainCamera so Camera.main finds it; z -10 puts it in front of every object this file
	/// places, as rays run toward +z.
	/// </summary>
	static GameObject camera (float tamanho)
	{
		GameObject cam = new GameObject("camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>().orthographicSize = tamanho;
		return cam;
	}

	/// <summary>
	/// A renderer with its own material but no collider; caixa adds one.
	/// </summary>
	static GameObject objeto (string nome, float x, float y, float z, string nometextura)
	{
		GameObject o = new GameObject(nome);
		o.transform.position = new Vector3(x, y, z);
		o.AddComponent<Renderer>().material = material(nometextura);
		return o;
	}

	static GameObject prefab (string nome, string nometextura)
	{
		GameObject o = Motor.prefab(nome);
		// A null texture name adds no renderer, as aviso's text-only prefabs need.
		if(nometextura != null){ o.AddComponent<Renderer>().material = material(nometextura); }
		return o;
	}

	static GameObject particulas (string nome)
	{
		GameObject o = prefab(nome, nome);
		o.AddComponent<ParticleSystem>().duration = 1;
		return o;
	}

	static GameObject aviso (string nome, string texto)
	{
		GameObject o = prefab(nome, null);
		o.AddComponent<TextMesh>().text = texto;
		o.AddComponent<exibemenos10>().tempoDuracaoAnimacao = 1;
		return o;
	}

	static GUIText texto (string nome)
	{
		GUIText g = new GameObject(nome).AddComponent<GUIText>();
		g.fontSize = 20;
		return g;
	}

	static GameObject caixa (GameObject o, float largura, float altura)
	{
		o.AddComponent<Collider>().size = new Vector3(largura, altura, 1);
		return o;
	}

	static Material material (string nometextura)
	{
		// A new material on each call, so no two objects share one.
		Material m = new Material(Shader.Find("Unlit/Texture"));
		m.mainTexture = textura(nometextura);
		return m;
	}

	static Texture textura (string nome)
	{
		return nome == null ? null : new Texture { name = nome };
	}

	static Texture[] texturas (string nome, int quantos)
	{
		Texture[] lista = new Texture[quantos];
		// Names run nome0 to nome(quantos - 1): texturas("fogo", 5) gives fogo0 to fogo4; zero
		// gives an empty array.
		for(int i = 0; i < quantos; i++){ lista[i] = textura(nome + i); }
		return lista;
	}

	static AudioClip som (string nome)
	{
		// A new clip on each call, even for the same name.
		return new AudioClip { name = nome };
	}
}

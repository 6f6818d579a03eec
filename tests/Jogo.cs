/*
 * One test a job of ../shared/jobs.md, played from the example's own scenes with a player's input,
 * then the rules those jobs rest on. The engine's state is global, so the tests run one at a time,
 * each on a PlayerPrefs file of its own.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jogo : IDisposable
{
	/// <summary>
	/// Everything the game prints to the console during this test lands here, and linhas counts
	/// lines in it, so counts start from zero for each test.
	/// </summary>
	readonly StringWriter saida = new StringWriter();
	/// <summary>
	/// Each test instance gets its own empty temp file for PlayerPrefs, so records and unlocked
	/// levels never carry over from another test.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();

	public Jogo ()
	{
		// The redirect has to happen before any scene opens, or lines printed while opening would
		// not be counted.
		Console.SetOut(saida);
		PlayerPrefs.path = prefs;
		Cenas.registrar();
	}

	public void Dispose ()
	{
		// Only the prefs file is removed; the captured output simply goes away with the instance.
		File.Delete(prefs);
	}

	/// <summary>
	/// Every scene is opened through this pair, so a test sees the scene after one Motor.quadro
	/// call and not only after Motor.abrir.
	/// </summary>
	static void abrir (string cena) { Motor.abrir(cena); Motor.quadro(); }
	/// <summary>
	/// The command doubles as the assertion message, so a failing run names the command that
	/// Program.executar refused.
	/// </summary>
	static void jogar (string comando) { Assert.True(Program.executar(comando), comando); }
	/// <summary>
	/// Find returns null when no object has the name, and the combo test relies on that to tell
	/// that no combo image appeared.
	/// </summary>
	static GameObject achar (string nome) { return Motor.objetos.Find(o => o.name == nome); }

	// The first item that can be tapped; items of the same wave can hide one another for a while.
	static GameObject visivel (Func<GameObject, bool> qual)
	{
		// At most 50 tries with 0.1 s waits, so an item gets about 5 s of game time to come into
		// reach.
		for(int i = 0; i < 50; i++){
			// Program.ponto yields null for an object that cannot be tapped, so only a tappable
			// match is returned.
			GameObject o = Motor.objetos.FirstOrDefault(g => qual(g) && Program.ponto(g) != null);
			if(o != null){ return o; }
			jogar("wait 0.1");
		}
		throw new InvalidOperationException("nothing to tap");
	}
	static string texto (string nome) { return achar(nome).GetComponent<GUIText>().text; }
	static string textura (string nome) { return achar(nome).renderer.material.mainTexture.name; }
	static string shader (string nome) { return achar(nome).renderer.material.shader.name; }
	/// <summary>
	/// Matching is on whole lines, after trimming trailing whitespace and any "\r", against
	/// everything printed since the constructor.
	/// </summary>
	int linhas (string linha) { return saida.ToString().Split('\n').Count(l => l.TrimEnd() == linha); }

	static void tocar (string comando, GameObject o)
	{
		// Value throws if the object has no tap point; the coordinates are truncated to whole
		// pixels before being sent.
		Vector3 p = Program.ponto(o).Value;
		jogar(comando + " " + (int)p.x + " " + (int)p.y);
	}

	static void acabarfase (bool ganhou, int pontos)
	{
		// Zeroing all three counters is what the tests treat as a won level; a loss keeps the
		// counters the scene started with (contador2 shows "3").
		if(ganhou){ tempojogo.item1 = tempojogo.item2 = tempojogo.item3 = 0; }
		tempojogo.pontosjogo = pontos;
		// Sixty-five seconds outruns the clock, which starts at "0:59", so the level always
		// reaches its end screen.
		jogar("wait 65");
	}

	// 1
	[Fact]
	public void Start_screen_opens_the_menu_through_loading_and_help_comes_back ()
	{
		abrir("cenastart");
		// The start music is expected exactly once, as a loop.
		Assert.Equal(1, linhas("music: musicastart (loop)"));
		int tamanho = achar("titulo").GetComponent<GUIText>().fontSize;
		jogar("wait 0.3");
		// After 0.3 s the title's font size must differ from its size on opening.
		Assert.NotEqual(tamanho, achar("titulo").GetComponent<GUIText>().fontSize);
		tocar("click", achar("help"));
		Assert.Equal("cenahelp", Motor.cena);
		tocar("touch", achar("back"));
		Assert.Equal("cenastart", Motor.cena);
		tocar("touch", achar("start"));
		Assert.Equal("cenaloading", Motor.cena);
		jogar("wait 1.2");
		Assert.Equal("cenamenu", Motor.cena);
	}

	// 2
	[Fact]
	public void Loading_steps_the_pizza_then_opens_levelopen_with_the_banner_for_the_menu ()
	{
		// levelopen is static and must be set before the loading scene opens, since the loading
		// scene reads it to pick the next scene.
		animapizza.levelopen = "cenamenu";
		abrir("cenaloading");
		Assert.Equal("pizza1", textura("pizza"));
		jogar("wait 0.12");
		Assert.Equal("pizza2", textura("pizza"));
		jogar("wait 1");
		Assert.Equal("cenamenu", Motor.cena);
		// Reaching the menu through loading shows the banner once and never hides it.
		Assert.Equal(1, linhas("ad: banner SMART_BANNER HORIZONTAL at BOTTOM"));
		Assert.Equal(1, linhas("ad: shown"));
		Assert.Equal(0, linhas("ad: hidden"));
	}

	// 3
	[Fact]
	public void Menu_opens_fase1_fase3_and_won_levels_and_shows_the_total_points ()
	{
		// The prefs are seeded before the menu opens, so the menu reads them on opening; fase1 and
		// fase3 are expected to be written as "s" by the menu itself.
		PlayerPrefs.SetInt("pontosgeral", 40);
		PlayerPrefs.SetString("fase2", "s");
		abrir("cenamenu");
		Assert.Equal("PTS: 40", achar("pts").GetComponent<TextMesh>().text);
		Assert.Equal("s", PlayerPrefs.GetString("fase1"));
		Assert.Equal("s", PlayerPrefs.GetString("fase3"));
		foreach(string aberta in new[] { "fase1", "fase2", "fase3" }){ Assert.Equal("Unlit/Texture", shader(aberta)); }
		foreach(string fechada in new[] { "fase4", "fase5", "fase12" }){ Assert.Equal("Diffuse", shader(fechada)); }
	}

	// 4
	[Fact]
	public void Tapping_an_open_icon_loads_its_level_and_escape_returns_to_start ()
	{
		abrir("cenamenu");
		tocar("click", achar("fase1"));
		Assert.Equal("cenaloading", Motor.cena);
		Assert.Equal(1, linhas("sound: pegaitem"));
		jogar("wait 1.2");
		Assert.Equal("cenafase1", Motor.cena);
		Assert.Equal(1, linhas("ad: hidden"));
		abrir("cenamenu");
		jogar("key Escape");
		Assert.Equal("cenastart", Motor.cena);
	}

	// 5
	[Fact]
	public void Dragging_the_row_by_finger_or_with_A_held_moves_it_along_x ()
	{
		abrir("cenamenu");
		Transform fila = achar("fila").transform;
		Vector3 p = Program.ponto(fila.gameObject).Value;
		// A 96 px drag to the left moves the row from 0 to -2, which is 48 px per unit.
		jogar("drag " + p.x + " " + p.y + " " + (p.x - 96) + " " + p.y);
		Assert.Equal(-2, fila.position.x, 3);
		Assert.Equal(-5, achar("fase2").transform.position.x, 3);
		// Dragging 144 px to the right with A held moves it 3 units at the same rate, from -2 to
		// 1.
		jogar("dragA " + (p.x - 96) + " " + p.y + " " + (p.x + 48) + " " + p.y);
		Assert.Equal(1, fila.position.x, 3);
	}

	// 6
	[Fact]
	public void A_level_sets_its_background_and_launches_waves_that_fly_spin_and_fall_onto_the_ground ()
	{
		abrir("cenafase1");
		Assert.Equal("fundo1", textura("fundo"));
		GameObject amigo = achar("amigo0");
		GameObject inimigo = Motor.objetos.First(o => o.tag == "Inimigos");
		// A friend starts below the view at y = -9.5 and is above -4 one second later.
		Assert.Equal(-9.5f, amigo.transform.position.y, 1);
		jogar("wait 1");
		Assert.True(amigo.transform.position.y > -4 && inimigo.transform.position.y > -4);
		Assert.NotEqual(0, amigo.transform.rotation.eulerAngles.z);
		Assert.NotEqual(0, achar("efeito").transform.rotation.eulerAngles.y);
		jogar("wait 4");
		// After 5 s the first friend and enemy are gone, while other Amigos from later waves are
		// still in the scene.
		Assert.DoesNotContain(amigo, Motor.objetos);
		Assert.DoesNotContain(inimigo, Motor.objetos);
		Assert.Contains(Motor.objetos, o => o.tag == "Amigos");
	}

	// 7
	[Fact]
	public void Tapping_a_friend_scores_ten_counts_it_down_and_raises_the_combo ()
	{
		abrir("cenafase1");
		GameObject amigo = visivel(o => o.name == "amigo0");
		tocar("click", amigo);
		Assert.DoesNotContain(amigo, Motor.objetos);
		// One tap gives 10 points, takes counter one from 3 to 2, and raises the combo from 0 to
		// 1.
		Assert.Equal(10, tempojogo.pontosjogo);
		Assert.Equal(2, tempojogo.item1);
		Assert.Equal(1, tempojogo.combovalor);
		Assert.Equal("PTS 10", texto("pontos"));
		Assert.Equal("2", texto("contador0"));
		GameObject mais10 = achar("mais10");
		Assert.Equal("+10", mais10.GetComponent<TextMesh>().text);
		Assert.Contains(Motor.objetos, o => o.name == "estrelas");
		// The "+10" popup and its stars last less than 1.1 s.
		jogar("wait 1.1");
		Assert.DoesNotContain(mais10, Motor.objetos);
		Assert.DoesNotContain(Motor.objetos, o => o.name == "estrelas");
	}

	// 8
	[Fact]
	public void Tapping_an_enemy_costs_ten_burns_shakes_the_camera_and_breaks_the_combo ()
	{
		abrir("cenafase1");
		Transform camera = achar("camera").transform;
		// The combo is preset to 5 so that the reset to 0 can be seen.
		tempojogo.combovalor = 5;
		GameObject inimigo = visivel(o => o.tag == "Inimigos");
		tocar("touch", inimigo);
		Assert.DoesNotContain(inimigo, Motor.objetos);
		Assert.Equal(-10, tempojogo.pontosjogo);
		Assert.Equal(0, tempojogo.combovalor);
		Assert.Equal(1, linhas("sound: explosao"));
		GameObject fogo = achar("fogo");
		Assert.Equal("-10", achar("menos10").GetComponent<TextMesh>().text);
		Assert.Contains(Motor.objetos, o => o.name == "explosao");
		// The camera leaves its stored position during the shake and is back on both position and
		// rotation within 0.6 s.
		Assert.NotEqual(tremecamera.posicaocamera, camera.position);
		jogar("wait 0.6");
		Assert.Equal(tremecamera.posicaocamera, camera.position);
		Assert.Equal(tremecamera.rotacaocamera, camera.rotation);
		Assert.DoesNotContain(fogo, Motor.objetos);
		tempojogo.combovalor = 3;
		// A click at screen point (5, 475) is also expected to reset the combo, here from 3 to 0.
		jogar("click 5 475");
		Assert.Equal(0, tempojogo.combovalor);
	}

	// 9
	[Fact]
	public void At_zero_a_level_with_every_counter_done_is_won_opens_the_next_and_keeps_the_higher_record ()
	{
		PlayerPrefs.SetInt("recordfase1", 100);
		abrir("cenafase1");
		Assert.Equal("0:59", texto("tempo"));
		Assert.Equal("HITS 0", texto("hits"));
		Assert.Equal("3", texto("contador2"));
		// The won level scores 70, below the stored 100, so the record stays at 100, fase2 is
		// unlocked, and pontosgeral ends at 10.
		acabarfase(true, 70);
		Assert.Equal("PTS 70", texto("pontos"));
		Assert.True(achar("gamewin").active);
		Assert.False(achar("gameover").active);
		Assert.Equal("Record: 100", achar("recordgamewin").GetComponent<TextMesh>().text);
		Assert.Equal(100, PlayerPrefs.GetInt("recordfase1"));
		Assert.Equal("s", PlayerPrefs.GetString("fase2"));
		Assert.Equal(10, PlayerPrefs.GetInt("pontosgeral"));
		Assert.Equal(1, linhas("music stopped: musicafase"));
		Assert.Equal(1, linhas("ad: shown"));
		jogar("key Q");
		Assert.Equal("cenamenu", Motor.cena);
	}

	// 10
	[Fact]
	public void End_buttons_replay_the_level_go_to_the_menu_or_to_the_next_level ()
	{
		abrir("cenafase1");
		acabarfase(false, 0);
		tocar("click", achar("playagain"));
		Assert.Equal("cenafase1", Motor.cena);
		// Two loads of cenafase1 are counted: the first open and the replay.
		Assert.Equal(2, linhas("scene loaded: cenafase1"));
		acabarfase(true, 0);
		tocar("touch", Motor.objetos.First(o => o.tag == "nextpizza"));
		jogar("wait 1.2");
		Assert.Equal("cenafase2", Motor.cena);
		acabarfase(false, 0);
		tocar("click", achar("exitmenu"));
		jogar("wait 1.2");
		Assert.Equal("cenamenu", Motor.cena);
	}

	/// <summary>
	/// Each row maps a combo to the number of extra Amigos that appear within 1.6 s; for example 24
	/// gives 10 more, while 12, which is not a multiple of eight, gives only 2.
	/// </summary>
	[Theory]
	[InlineData(8, 3)]
	[InlineData(16, 6)]
	[InlineData(24, 10)]
	[InlineData(32, 14)]
	[InlineData(40, 30)]
	[InlineData(12, 2)]
	public void A_wave_of_friends_follows_the_combo (int combo, int onda)
	{
		abrir("cenafase1");
		tempojogo.combovalor = combo;
		int antes = Motor.objetos.Count(o => o.tag == "Amigos");
		jogar("wait 1.6");
		Assert.Equal(antes + onda, Motor.objetos.Count(o => o.tag == "Amigos"));
	}

	[Theory]
	[InlineData(8, 50, "combo50")]
	[InlineData(16, 100, "combo100")]
	[InlineData(24, 200, "combo200")]
	[InlineData(32, 500, "combo500")]
	[InlineData(64, 500, "combo500")]
	[InlineData(12, 0, null)]
	public void A_combo_of_eight_to_sixty_four_adds_its_bonus_and_a_spent_counter_stays_at_zero (int combo, int bonus, string imagem)
	{
		abrir("cenafase1");
		// The tap adds one to the combo, so starting at combo − 1 makes it reach exactly combo,
		// for example 7 + 1 = 8, which adds 50.
		tempojogo.combovalor = combo - 1;
		// Counter one is already spent, so the tap must leave it at 0 rather than go below.
		tempojogo.item1 = 0;
		tocar("click", visivel(o => o.name == "amigo0"));
		Assert.Equal(10 + bonus, tempojogo.pontosjogo);
		Assert.Equal(0, tempojogo.item1);
		GameObject objeto = achar("comboobjeto");
		// With no bonus there is no comboobjeto, so achar returns null and the expected image is
		// null too.
		Assert.Equal(imagem, objeto == null ? null : objeto.renderer.material.mainTexture.name);
		Assert.Equal(imagem == null ? 0 : 1, linhas("sound: combo"));
		Assert.Equal(imagem != null, Motor.objetos.Any(o => o.name == "comboparticula"));
	}

	[Theory]
	[InlineData(1000, "s")]
	[InlineData(999, "n")]
	public void Fase4_fase8_and_fase12_open_when_the_records_before_them_reach_3000_6000_and_9000 (int record3, string aberta)
	{
		// Every record is set to 1000 except recordfase3; lowering only that one to 999 is
		// expected to lock fase4, fase8 and fase12 together.
		for(int n = 1; n <= 11; n++){ PlayerPrefs.SetInt("recordfase" + n, n == 3 ? record3 : 1000); }
		abrir("cenamenu");
		foreach(string fase in new[] { "fase4", "fase8", "fase12" }){
			Assert.Equal(aberta, PlayerPrefs.GetString(fase));
			Assert.Equal(aberta == "s" ? "Unlit/Texture" : "Diffuse", shader(fase));
		}
	}

	[Fact]
	public void Each_icon_shows_the_stars_of_its_record ()
	{
		// The values sit on the star boundaries: 0 gives none, 599 one, 999 two, and 1000 three.
		PlayerPrefs.SetInt("recordfase2", 599);
		PlayerPrefs.SetInt("recordfase3", 999);
		PlayerPrefs.SetInt("recordfase5", 1000);
		abrir("cenamenu");
		Assert.Equal("estrelas0", textura("fase1"));
		Assert.Equal("estrelas1", textura("fase2"));
		Assert.Equal("estrelas2", textura("fase3"));
		Assert.Equal("estrelas3", textura("fase5"));
	}

	[Fact]
	public void A_locked_icon_does_nothing_and_fase3_opens_the_store_page ()
	{
		abrir("cenamenu");
		// With fresh prefs fase2 is locked, so the tap neither changes scene nor plays the pick
		// sound.
		tocar("click", achar("fase2"));
		Assert.Equal("cenamenu", Motor.cena);
		Assert.Equal(0, linhas("sound: pegaitem"));
		tocar("touch", achar("fase3"));
		Assert.Equal("cenamenu", Motor.cena);
		Assert.Equal(1, saida.ToString().Split('\n').Count(l => l.StartsWith("open url: market://")));
	}

	[Fact]
	public void A_second_tap_on_the_same_start_screen_button_does_nothing ()
	{
		abrir("cenastart");
		// The second tap, by click instead of touch, must not quit again or replay the sound.
		tocar("touch", achar("exit"));
		tocar("click", achar("exit"));
		Assert.Equal(1, linhas("quit"));
		Assert.Equal(1, linhas("sound: pegaitem"));
	}

	[Fact]
	public void The_row_stops_short_of_x_4_and_x_minus_71 ()
	{
		abrir("cenamenu");
		Transform fila = achar("fila").transform;
		Vector3 p = Program.ponto(fila.gameObject).Value;
		// A 300 px drag would move the row 6.25 units, but it stops at 3.75.
		jogar("drag " + p.x + " " + p.y + " " + (p.x + 300) + " " + p.y);
		Assert.Equal(3.75f, fila.position.x, 3);
		// 3840 px is 80 units to the left, and the row stops 72 units below 3.75, at -68.25.
		jogar("dragA " + p.x + " " + p.y + " " + (p.x - 3840) + " " + p.y);
		Assert.Equal(3.75f - 72, fila.position.x, 3);
	}

	[Fact]
	public void At_zero_a_level_with_a_counter_left_is_lost_keeps_a_beaten_record_and_launches_no_more_waves ()
	{
		PlayerPrefs.SetInt("recordfase1", 100);
		abrir("cenafase1");
		// Counters are left as the scene set them, so 150 points still beats the stored 100 even
		// though the level is lost.
		acabarfase(false, 150);
		Assert.True(achar("gameover").active);
		Assert.False(achar("gamewin").active);
		Assert.Equal(150, PlayerPrefs.GetInt("recordfase1"));
		Assert.Equal("Record: 150", achar("recordgameover").GetComponent<TextMesh>().text);
		Assert.Equal("Record: 150", achar("recordgamewin").GetComponent<TextMesh>().text);
		// A lost level unlocks nothing and adds nothing to pontosgeral.
		Assert.NotEqual("s", PlayerPrefs.GetString("fase2"));
		Assert.Equal(0, PlayerPrefs.GetInt("pontosgeral"));
		Assert.DoesNotContain(Motor.objetos, o => o.tag == "Amigos" || o.tag == "Inimigos");
	}
}

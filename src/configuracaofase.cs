/*
 * Copies this scene's inspector settings into static fields during Awake, so that inimigos,
 * clickitem and other scripts can read them without a reference to this component. Awake runs
 * before Start for objects loaded with the scene, so inimigos.Start sees the values set here. The
 * statics keep their values across scene loads until another configuracaofase overwrites them.
 */
using UnityEngine;

public class configuracaofase : MonoBehaviour
{
	public string proximafase;
	public static string proximafasesta;
	public string faseatual;
	public static string faseatualsta;
	public GameObject[] listaDeAmigos;
	public static GameObject[] listaDeAmigossta;
	public int numerodeamigos;
	public static int numerodeamigossta;
	public float tempoLancamentoAmigo;
	public static float tempoLancamentoAmigosta;
	public int numerooriginal;
	public static int numerooriginalsta;
	public GameObject[] listaDeInimigos;
	public static GameObject[] listaDeInimigossta;
	public int numerodeinimigos;
	public static int numerodeinimigossta;
	public float tempoLancamentoInimigos;
	public static float tempoLancamentoInimigossta;
	public int item1;
	public static int item1sta;
	public int item2;
	public static int item2sta;
	public int item3;
	public static int item3sta;
	public string recordfase;
	public static string recordfasesta;
	public string abrefase;
	public static string abrefasesta;
	public static string comecajogo;
	
	public Transform fundo;
	public Texture novofundo;

	public void Awake ()
	{
		// comecajogo reads "n" while the copy is in progress and becomes "s" only once every step,
		// including the background swap, has succeeded.
		comecajogo = "n";
		proximafasesta = proximafase;
		faseatualsta = faseatual;
		listaDeAmigossta = listaDeAmigos;
		numerodeamigossta = numerodeamigos;
		tempoLancamentoAmigosta = tempoLancamentoAmigo;
		numerooriginalsta = numerooriginal;
		listaDeInimigossta = listaDeInimigos;
		numerodeinimigossta = numerodeinimigos;
		tempoLancamentoInimigossta = tempoLancamentoInimigos;
		item1sta = item1;
		item2sta = item2;
		item3sta = item3;
		recordfasesta = recordfase;
		abrefasesta = abrefase;
		// If fundo is unassigned this line throws, and comecajogo stays "n".
		fundo.renderer.material.mainTexture = novofundo;
		comecajogo = "s";
	}
	
}

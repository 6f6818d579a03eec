/*
 * Every tempoLancamentoAmigo seconds, swaps this object's texture for a random one from textura
 * and picks a random rotation direction for efeitofundorodar.
 */
using UnityEngine;

public class trocaefeitofundo : MonoBehaviour {
    public Texture[] textura;
    public float tempoLancamentoAmigo;
    public float timerAnimacao;
    public float tempoAtual;
    // Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        tempoAtual = Time.time;
        if (tempoAtual < timerAnimacao) { return; }
        timerAnimacao = tempoAtual + tempoLancamentoAmigo;
        // Integer Random.Range excludes its upper bound, so fxlance is any valid index and lado is
        // 0 or 1.
        int fxlance = Random.Range(0, textura.Length);
        int lado = Random.Range(0, 2);
        if (lado == 0)
        {
            efeitofundorodar.rodardirecao = "d";
        }
        else
        {
            efeitofundorodar.rodardirecao = "e";
        }
        gameObject.renderer.material.mainTexture = textura[fxlance];
	}
}

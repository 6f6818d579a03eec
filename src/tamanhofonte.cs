/*
 * Pulses the size of a GUIText by stepping through sequenciatamanho, moving one entry every
 * tempoDuracaoAnimacao seconds and wrapping back to the start.
 */
using UnityEngine;

public class tamanhofonte : MonoBehaviour {
    public GUIText textostart;
    public float tempoDuracaoAnimacao;
    public int[] sequenciatamanho;
    public float timerAnimacao;
    public float tempoAtual;
    public int estadoAnimacaopizza;
    public static string levelopen;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        tempoAtual = Time.time;
        if(tempoAtual < timerAnimacao){ return; }
        timerAnimacao = tempoAtual + tempoDuracaoAnimacao;
        // The index wraps past the last entry, so with three sizes the state runs 1, 2, 0, 1.
        estadoAnimacaopizza++;
        if(estadoAnimacaopizza >= sequenciatamanho.Length){
            estadoAnimacaopizza = 0;
        }
        textostart.fontSize = sequenciatamanho[estadoAnimacaopizza];
	    
	}
}

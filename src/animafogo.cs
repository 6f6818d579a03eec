/*
 * Plays a fire animation by moving FogoObjeto's texture to the next sequenciaFogo entry every
 * tempoDuracaoAnimacao seconds, and destroys the object once the sequence passes its last frame.
 */
using UnityEngine;
 
public class animafogo : MonoBehaviour 
{	public Texture[] sequenciaFogo;
	public GameObject FogoObjeto;
	public float tempoDuracaoAnimacao;
	public float timerAnimacao;
	public float tempoAtual;
	public int estadoAnimacaoFogo;
	
	void Start () 
	{
		
	}
 
	
	void Update()
	{
		AnimacaoFogo();
	}

	void AnimacaoFogo()
	{
		tempoAtual=Time.time;
		if(tempoAtual < timerAnimacao){return;}
		
		// reset do NOVO timer
		timerAnimacao=tempoAtual+tempoDuracaoAnimacao;
		
		estadoAnimacaoFogo=estadoAnimacaoFogo+1;
		if(estadoAnimacaoFogo>=sequenciaFogo.Length)
			{estadoAnimacaoFogo=0;Object.Destroy(FogoObjeto);}
		FogoObjeto.renderer.material.mainTexture=sequenciaFogo[estadoAnimacaoFogo];
		
	}
	
}

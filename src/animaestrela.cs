/*
 * Spins this object a little every frame and steps FogoObjeto through the sequenciaFogo textures
 * every tempoDuracaoAnimacao seconds.
 */
using UnityEngine;
 
public class animaestrela : MonoBehaviour 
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
		AnimaEstrela();
		
		
	}

	void AnimaEstrela()
	{  transform.Rotate(0.5f,0,0);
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

/*
 * Every tempoLancamentoInimigo seconds, unless tempojogo.jogoacabou is "s", spawns numberOfObjects
 * prefabs. Each is picked at random from listaDePrefabs and placed at a random listaDeReferencia
 * point. Start takes the count, prefabs and interval from configuracaofase's statics, and each
 * clone is tagged "Inimigos" so that clickitem treats it as one.
 */
using System;
using UnityEngine;

public class inimigos : MonoBehaviour
{
	
	
	public GameObject[] listaDePrefabs;
	public Transform[] listaDeReferencia;	
	public int numberOfObjects = 1;
	public float tempoLancamentoInimigo;
	public float timerAnimacao;
	public float tempoAtual;
	
	private void Start ()
	{
			numberOfObjects = configuracaofase.numerodeinimigossta;
			listaDePrefabs = configuracaofase.listaDeInimigossta;
			tempoLancamentoInimigo = configuracaofase.tempoLancamentoInimigossta;
				
			
	}
	
	
	private void Update ()
	{
			tempoAtual = Time.time;
			
			if(tempoAtual < timerAnimacao){
				return;
			}
				// The next deadline advances even after the game ends. The first Update spawns at
				// once, because timerAnimacao begins at 0.
				timerAnimacao = tempoAtual + tempoLancamentoInimigo;
				
			if(tempojogo.jogoacabou != "s"){
			
				for(int i = 0; i < numberOfObjects; i++)
				{
					
					int sorteio = UnityEngine.Random.Range(0, listaDeReferencia.Length);
					int queminimigo = UnityEngine.Random.Range(0, listaDePrefabs.Length);
					GameObject clone;
	                clone = Instantiate(listaDePrefabs[queminimigo], listaDeReferencia[sorteio].position, Quaternion.identity) as GameObject;
					// Names repeat with each wave, from Objeto0 to Objeto(numberOfObjects-1).
					clone.name = "Objeto" + i;
					clone.tag = "Inimigos";
				}	
				
			}
	            	
	}
	
	
	
}

/*
 * Spawns waves of friend objects on a repeating timer, using settings copied from configuracaofase
 * at start. Each wave's size follows the combo in tempojogo, and no waves spawn once
 * tempojogo.jogoacabou is "s".
 */
using UnityEngine;
 
public class amigos : MonoBehaviour 
{
	public GameObject[] listaDePrefabs;
	public Transform[] listaDeReferencia;
	public float tempoLancamentoAmigo;
	public float timerAnimacao;
	public float tempoAtual;
	public int numeroamigo;
	public int numberOfObjects = 1;
	public int numerooriginal=1;
	
	void Start () 
	{
		numerooriginal = configuracaofase.numerooriginalsta;
		numberOfObjects = configuracaofase.numerodeamigossta;
		listaDePrefabs=configuracaofase.listaDeAmigossta;
		tempoLancamentoAmigo=configuracaofase.tempoLancamentoAmigosta;
		
	}
 
	
	void Update()
	{

		
			tempoAtual=Time.time;
			if(tempoAtual < timerAnimacao)
			{
				return;
			}
			// reset do NOVO timer
			timerAnimacao=tempoAtual+tempoLancamentoAmigo;
			
			
			if(tempojogo.jogoacabou!="s"){
					// The combo is read only on the frame a wave fires. Exactly 8, 16, 24 or 32
					// gives 3, 6, 10 or 14 friends, and 40 to 64 in steps of 8 gives 30. Any other
					// value, such as 12, falls back to numerooriginal.
					if(tempojogo.combovalor==8)
					{
					numberOfObjects=3;
					}
					else if(tempojogo.combovalor==16){
					numberOfObjects=6;
					}
					else if(tempojogo.combovalor==24){
					numberOfObjects=10;
					}
					else if(tempojogo.combovalor==32){
					numberOfObjects=14;
					}
					else if(tempojogo.combovalor==40){
					numberOfObjects=30;
					}
					else if(tempojogo.combovalor==48){
					numberOfObjects=30;
					}
					else if(tempojogo.combovalor==56){
					numberOfObjects=30;
					}
					else if(tempojogo.combovalor==64){
					numberOfObjects=30;
					}
				else{
				numberOfObjects=numerooriginal;
				}
				
				 
				for (int i=0; i<numberOfObjects; i++)
				{
					 // Each friend appears at a random reference point. Prefabs are used in turn,
					 // and numeroamigo carries over between waves, so with three prefabs a wave of
					 // 4 uses 0, 1, 2, 0.
					 int sorteio=Random.Range(0, listaDeReferencia.Length);
					GameObject objeto = (GameObject)Instantiate(listaDePrefabs[numeroamigo], listaDeReferencia[sorteio].position, Quaternion.identity); 
					objeto.name="amigo"+numeroamigo;
					objeto.tag="Amigos";
					if(numeroamigo==(listaDePrefabs.Length-1)){
						numeroamigo=0;
						}else{
					numeroamigo++;
						}
				}
			}
		
				
		

	}
	
	
}

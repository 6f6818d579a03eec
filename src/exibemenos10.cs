/*
 * Destroys its own object tempoDuracaoAnimacao seconds after its first Update.
 */
using UnityEngine;

public class exibemenos10 : MonoBehaviour
{
	public float tempoDuracaoAnimacao;
	public float timerAnimacao;
	public float tempoAtual;

	private void Start ()
	{
	
	}
	
	
	private void Update ()
	{
		Animamenos10();
	}
	
	
	
	void Animamenos10(){
		tempoAtual = Time.time;
		// Zero marks the timer as not yet started; a nonzero value set in the inspector is used as
		// an absolute deadline.
		if(timerAnimacao == 0){
			timerAnimacao = tempoAtual + tempoDuracaoAnimacao;
		}
		if(tempoAtual > timerAnimacao){
			Destroy(this.gameObject);
			
		}
		
	}
	
}

/*
 * Sits on the level's camera beside tremecamera. Tremer() shakes the camera for tempoTremer
 * seconds, then puts it back at the position and rotation that tremecamera saved in its Start.
 */
using UnityEngine;

public class CameraPadrao : MonoBehaviour
{
	public float tempoTremer = 0.3f;
	public float forcaTremer = 0.3f;
	public float timerTremer;
	public float tempoAtual;
	public string tremendo = "n";

	public void Tremer ()
	{
		timerTremer = Time.time + tempoTremer;
		tremendo = "s";
	}

	private void Update ()
	{
		if(tremendo != "s"){ return; }
		tempoAtual = Time.time;
		if(tempoAtual < timerTremer){
			transform.position = tremecamera.posicaocamera + new Vector3(Random.Range(-forcaTremer, forcaTremer), Random.Range(-forcaTremer, forcaTremer), 0);
			return;
		}
		transform.position = tremecamera.posicaocamera;
		transform.rotation = tremecamera.rotacaocamera;
		tremendo = "n";
	}
}

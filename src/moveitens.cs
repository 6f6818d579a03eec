/*
 * Launches the object once with a force chosen from its starting x position, then tumbles it every
 * frame. Start randomly picks a tumble direction and a per-frame x tilt. The first Update applies
 * a single AddForce and sets forca to "s" so it never repeats.
 */
using System;
using UnityEngine;

public class moveitens : MonoBehaviour
{
	public float velocidadeMovimento;
	string rotacao;
	float rotacaosorteada;
	string forca = "n";

	
	
	private void Start ()
	{
		// Range(0, 2) returns 0 or 1, so the two directions are equally likely.
		int sorterotacao = UnityEngine.Random.Range(0, 2);
		
		if(sorterotacao == 1){
			rotacao = "d";	
		}else{
			rotacao = "e";
		}
		
		// Values 1 to 4 map to 0.5, 1.0, 1.5 and 2.0, while 0 falls to the else branch and gives
		// 0.9.
		int sorterotacaosorteada = UnityEngine.Random.Range(0, 5);
		
		
		if(sorterotacaosorteada == 1){
			rotacaosorteada = 0.5f;	
		}else if(sorterotacaosorteada == 2){
			rotacaosorteada = 1.0f;	
		}else if(sorterotacaosorteada == 3){
			rotacaosorteada = 1.5f;	
		}else if(sorterotacaosorteada == 4){
			rotacaosorteada = 2.0f;	
		}else{
			rotacaosorteada = 0.9f;
		}
			
		
	}
	
	
	private void Update ()
	{
		if(forca == "n"){
			
				// The cast truncates toward zero, so x = -9.6 gives -9 and the force (120, 690,
				// 0), and both -0.7 and 0.7 map to 0. The values -5, 4 and anything outside -10 to
				// 6 fall to the default force (10, 700, 0).
				if((int)transform.position.x == -10){
					rigidbody.AddForce(new Vector3(200, 750, 0));		
				
				}else if((int)transform.position.x == -9){
					rigidbody.AddForce(new Vector3(120, 690, 0));	
				
				}else if((int)transform.position.x == -8){
					rigidbody.AddForce(new Vector3(300, 700, 0));	
				
				}else if((int)transform.position.x == -7){
					rigidbody.AddForce(new Vector3(250, 720, 0));		
				
				}else if((int)transform.position.x == -6){
					rigidbody.AddForce(new Vector3(130, 750, 0));	
				
				}else if((int)transform.position.x == -4){
					rigidbody.AddForce(new Vector3(220, 750, 0));	
				
				}else if((int)transform.position.x == -3){
					rigidbody.AddForce(new Vector3(130, 730, 0));
				
				}else if((int)transform.position.x == -2){
					rigidbody.AddForce(new Vector3(140, 690, 0));	
				
				}else if((int)transform.position.x == -1){
					rigidbody.AddForce(new Vector3(70, 720, 0));	
				
				}else if((int)transform.position.x == 0){
					rigidbody.AddForce(new Vector3(-90, 710, 0));	
				
				}else if((int)transform.position.x == 1){
					rigidbody.AddForce(new Vector3(-70, 720, 0));	
				
				}else if((int)transform.position.x == 2){
					rigidbody.AddForce(new Vector3(-190, 690, 0));	
				
				}else if((int)transform.position.x == 3){
					rigidbody.AddForce(new Vector3(-10, 730, 0));	
				
				}else if((int)transform.position.x == 5){
					rigidbody.AddForce(new Vector3(-220, 750, 0));	
				
				}else if((int)transform.position.x == 6){
					rigidbody.AddForce(new Vector3(-250, 740, 0));	
				
				}else{
					rigidbody.AddForce(new Vector3(10, 700, 0));	
				}
			
			// This flag makes the launch one-shot, even though Update keeps running.
			forca = "s";
		}
		
		
		
		
			// The y spin is 100 degrees per second, while the x tilt is added once per frame
			// without Time.deltaTime.
			if(rotacao == "d"){
				transform.Rotate (new Vector3(rotacaosorteada*-1, 100 * Time.deltaTime, 0) );
			}else{
				transform.Rotate (new Vector3(rotacaosorteada, 100 * Time.deltaTime, 0) );
			}
	}
}

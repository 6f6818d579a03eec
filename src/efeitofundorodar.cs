/*
 * Spins the object around its local y axis at velocidadeRotacao degrees per second. The static
 * rodardirecao set to "d" gives the positive direction, and any other value, including null,
 * reverses it.
 */
using UnityEngine;

public class efeitofundorodar : MonoBehaviour
{
	
	public static string rodardirecao;
	public float velocidadeRotacao;

	private void Start ()
	{
	
	}
	
	
	private void Update ()
	{
		if(rodardirecao == "d"){
			transform.Rotate (new Vector3(0, velocidadeRotacao * Time.deltaTime, 0) );
		}else{
			transform.Rotate (new Vector3(0, (velocidadeRotacao*-1) * Time.deltaTime, 0) );
		}
	
	
	}
}

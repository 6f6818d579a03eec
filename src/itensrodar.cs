/*
 * Spins the object about its local z axis at velocidadeRotacao degrees per second.
 */
using UnityEngine;

public class itensrodar : MonoBehaviour
{
	
	public float velocidadeRotacao;
	
	
	private void Start ()
	{
	
	}
	
	
	private void Update ()
	{
		transform.Rotate (new Vector3(0, 0, velocidadeRotacao * Time.deltaTime) );
	}
}

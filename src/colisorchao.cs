/*
 * Destroys any object that touches this one, whether by a solid collision or by entering its
 * trigger.
 */
using UnityEngine;

public class colisorchao : MonoBehaviour
{

	
	private void Start ()
	{
	
	}
	
	
	private void Update ()
	{
	
	}
	
	private void OnCollisionEnter ( Collision col )
	{
		Destroy(col.gameObject);		
	}
	
	private void OnTriggerEnter ( Collider other )
	{
		
		Destroy(other.gameObject);
		
	}
}

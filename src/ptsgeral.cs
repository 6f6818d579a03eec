/*
 * At start, shows the stored "pontosgeral" total on ptsjogo's TextMesh as "PTS: " followed by the
 * number, with 0 when the key is missing.
 */
using UnityEngine;

public class ptsgeral : MonoBehaviour
{

		public Transform ptsjogo;	
	
	private void Start ()
	{
		int pontos = PlayerPrefs.GetInt("pontosgeral");
		TextMesh texto = ptsjogo.gameObject.GetComponent(typeof(TextMesh)) as TextMesh;
		texto.text = "PTS: " + pontos.ToString();
		
		
	}
	
	private void Update ()
	{
	
	}
}

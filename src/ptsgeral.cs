using UnityEngine;

public class ptsgeral : MonoBehaviour
{

		public Transform ptsjogo;	
	
	private void Start ()
	{
		int pontos = PlayerPrefs.GetInt("pontosgeral");
		TextMesh store = ptsjogo.gameObject.GetComponent(typeof(TextMesh)) as TextMesh;
		store.text = "PTS: " + pontos.ToString();
		
		
	}
	
	private void Update ()
	{
	
	}
}

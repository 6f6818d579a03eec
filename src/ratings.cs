/*
 * Sets this object's texture from the record stored under "record" plus its name. For an object
 * named fase2 the key is "recordfase2", the same key fasesaberta.maximorecord reads. The bands are
 * 0, below 600, below 1000 and below 20000, mapping to estrelas[0] to [3]; for example, 750 gives
 * estrelas[2]. A record of 20000 or more leaves the texture unchanged.
 */
using UnityEngine;

public class ratings : MonoBehaviour
{
	public Texture[] estrelas;
	

	private void Start ()
	{
		string nomedofase = this.gameObject.name;
		int estrelarecord = PlayerPrefs.GetInt("record"+nomedofase);
		
		if(estrelarecord == 0){
			this.gameObject.renderer.material.mainTexture = estrelas[0];
		}else if(estrelarecord < 600){
			this.gameObject.renderer.material.mainTexture = estrelas[1];
		}else if(estrelarecord < 1000){
			this.gameObject.renderer.material.mainTexture = estrelas[2];
		}else if(estrelarecord < 20000){
			this.gameObject.renderer.material.mainTexture = estrelas[3];
		}
		
		
	}
	
	
	
}

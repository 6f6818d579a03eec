using UnityEngine;

public class fasesaberta : MonoBehaviour
{
	
	
	public static string chamou;

	private void Start ()
	{
		string abrefase = PlayerPrefs.GetString("fase1");
		
		
		if(abrefase != "s"){
			PlayerPrefs.SetString("fase1", "s");
		}
		
		PlayerPrefs.SetString("fase3", "s");
		
		
		
		string teste = this.gameObject.name;
		
		if(teste == "fase4"){
			int numeroestrelas = maximorecord(4);
			if(numeroestrelas >= 3000){
				PlayerPrefs.SetString("fase4", "s");
			}else{
				PlayerPrefs.SetString("fase4", "n");
			}
		}
		if(teste == "fase8"){
			int numeroestrelas = maximorecord(8);
			if(numeroestrelas >= 6000){
				PlayerPrefs.SetString("fase8", "s");
			}else{
				PlayerPrefs.SetString("fase8", "n");
			}
		}
		if(teste == "fase12"){
			int numeroestrelas = maximorecord(12);
			if(numeroestrelas >= 9000){
				PlayerPrefs.SetString("fase12", "s");
			}else{
				PlayerPrefs.SetString("fase12", "n");
			}
		}
		string testapizza = PlayerPrefs.GetString(teste);
		
		
		if(testapizza != "s"){
			this.gameObject.renderer.material.shader =  Shader.Find("Diffuse");
		}
	}
	
	
		int maximorecord(int quantidade){
			int total = 0;
		
			for(int j=0;j<quantidade;j++){
				int verificarecord =PlayerPrefs.GetInt("recordfase" + j.ToString());
				
				if(verificarecord == 0){
					verificarecord = 0;
				}else if(verificarecord < 600){
					verificarecord = 500;
				}else if(verificarecord < 1000){
					verificarecord = 900;
				}else if(verificarecord < 20000){
					verificarecord = 1000;
				}
				Debug.Log(total);
				if((j != 4) && (j != 8) && j != 12){
					
					total = total + verificarecord;
				}
				
			}
			return total;
		}
	
}

/*
 * Runs at start for each level-select object, writing unlock flags to PlayerPrefs and then greying
 * out this object if its own flag is not "s". fase1 and fase3 are always set to "s". fase4, fase8
 * and fase12 are set to "s" or "n" again each time from maximorecord, so they can become locked
 * again if records drop.
 */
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
		
		
		
		string nomefase = this.gameObject.name;
		
		if(nomefase == "fase4"){
			int somarecords = maximorecord(4);
			if(somarecords >= 3000){
				PlayerPrefs.SetString("fase4", "s");
			}else{
				PlayerPrefs.SetString("fase4", "n");
			}
		}
		if(nomefase == "fase8"){
			int somarecords = maximorecord(8);
			if(somarecords >= 6000){
				PlayerPrefs.SetString("fase8", "s");
			}else{
				PlayerPrefs.SetString("fase8", "n");
			}
		}
		if(nomefase == "fase12"){
			int somarecords = maximorecord(12);
			if(somarecords >= 9000){
				PlayerPrefs.SetString("fase12", "s");
			}else{
				PlayerPrefs.SetString("fase12", "n");
			}
		}
		string faseaberta = PlayerPrefs.GetString(nomefase);
		
		
		// Levels whose key is anything but "s", including a missing key, switch to the Diffuse
		// shader.
		if(faseaberta != "s"){
			this.gameObject.renderer.material.shader =  Shader.Find("Diffuse");
		}
	}
	
	
		/// <summary>
		/// Sums bucketed records from "recordfase0" up to "recordfase" + (quantidade-1), skipping
		/// indices 4, 8 and 12. The buckets are: 0 stays 0, below 600 becomes 500, below 1000
		/// becomes 900, below 20000 becomes 1000, and 20000 or more counts as is. For example,
		/// records 700, 1200, 300 and 0 give 900+1000+500+0 = 2400, which is under 3000, so fase4
		/// is set to "n".
		/// </summary>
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

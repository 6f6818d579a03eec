/*
 * Plays the loading animation, then loads the scene named in the static levelopen, which a level
 * icon sets beforehand. At the end it shows a bottom banner ad for the menu or hides ads for any
 * other scene.
 */
using UnityEngine;
 
public class animapizza : MonoBehaviour 
{	
	public Texture[] sequenciaPizza;
	public Transform pizaObjeto;
	public float tempoDuracaoAnimacao;
	public float timerAnimacao;
	public float tempoAtual;
	public int estadoAnimacaopizza;
	public static string levelopen;
	
	void Start () 
	{
		
	}
 
	
	void Update()
	{
		AnimacaoPizza();
	}

	void AnimacaoPizza()
	{
		tempoAtual=Time.time;
		if(tempoAtual < timerAnimacao){return;}
		
		// reset do NOVO timer
		timerAnimacao=tempoAtual+tempoDuracaoAnimacao;
		
		estadoAnimacaopizza=estadoAnimacaopizza+1;
		// The scene loads on the step past the last texture: with 10 textures, the tenth step
		// loads instead of drawing.
		if(estadoAnimacaopizza>=sequenciaPizza.Length)
			{   if(levelopen=="cenamenu"){
				// The ad calls sit in empty catches, so an exception from the ad handler is
				// ignored and the scene still loads.
				try{	AdvertisementHandler.Instantiate("YOUR_AD_UNIT_ID", 
         AdvertisementHandler.AdvSize.SMART_BANNER, 
                AdvertisementHandler.AdvOrientation.HORIZONTAL, 
         AdvertisementHandler.Position.BOTTOM, 
         AdvertisementHandler.Position.BOTTOM,
         false,
         " ",        
         AdvertisementHandler.AnimationInType.NO_ANIMATION,
         AdvertisementHandler.AnimationOutType.NO_ANIMATION,
         AdvertisementHandler.LevelOfDebug.LOW);
     
        AdvertisementHandler.EnableAds();
         AdvertisementHandler.ShowAds();}catch{}
			}else{
				try{ AdvertisementHandler.HideAds();}catch{}
			}
			Application.LoadLevel(levelopen);	
			}
		else{
			pizaObjeto.renderer.material.mainTexture=sequenciaPizza[estadoAnimacaopizza];
		}
		
	}
	
}

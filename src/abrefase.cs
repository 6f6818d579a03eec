/*
 * Opens one configured level when its icon is tapped or clicked. A touch or mouse press is cast as
 * a ray from the main camera. A hit on the object named faseabrir plays pegaitem, then opens a
 * store page for fase3, or loads an unlocked level through the loading scene. Escape or Q returns
 * to cenastart.
 */
using UnityEngine;
 
[RequireComponent(typeof(AudioSource))]
 
public class abrefase : MonoBehaviour
{	public AudioClip pegaitem;
	public string faseabrir;
	
	void Start () {
	
	}
	void Update ()
		{  
		
		
			// The mouse is checked only when no touch began this frame.
			if(Input.touchCount>0 && Input.GetTouch(0).phase==TouchPhase.Began){
			Touch tocoutela=Input.touches[0];
			Ray ray=Camera.main.ScreenPointToRay(new Vector3(tocoutela.position.x,tocoutela.position.y,0));
				RaycastHit hit;
				if (Physics.Raycast( ray, out hit, 1000)){
				abre(hit);
					}
			}
			else{
			if(Input.GetMouseButtonDown(0)){
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					RaycastHit hit;
					
						if(Physics.Raycast(ray, out hit)){
						abre(hit);
						
						}
				}
			}
			if(Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Q))
		{
			Application.LoadLevel("cenastart");
		}
	}
	void abre(RaycastHit hit){
					
						if(hit.collider.gameObject.name==faseabrir)
						{
							if(faseabrir=="fase3"){
								AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
								Application.OpenURL("market://details?id=com.altalix.pizzeria");
								
							}
							else{
							string passacena=PlayerPrefs.GetString(faseabrir);
							// A level counts as unlocked only when its PlayerPrefs entry holds
							// "s"; otherwise the tap does nothing.
							if(passacena=="s"){
							AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
						// animapizza reads this static name to know which scene to load once the
						// loading animation ends.
						animapizza.levelopen="cena"+faseabrir;
							Application.LoadLevel("cenaloading");
							}
							
							}
						}
	}
}

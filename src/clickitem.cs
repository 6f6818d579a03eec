/*
 * Reacts to a tap or left click on the object carrying this component. A ray from the main camera
 * through the pointer must hit this same GameObject, and the hit object's tag picks the outcome.
 * Inimigos and Amigos hits destroy the object, spawn effect prefabs and move tempojogo.pontosjogo
 * down or up by 10. Amigos hits also count down item counters and build the combovalor chain,
 * while playagain, exitmenu and nextpizza load scenes. The touch path and the mouse path hold the
 * same branch logic side by side, so a change to one must be copied to the other.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class clickitem : MonoBehaviour
{
	public GameObject fogo;
	public GameObject estrelas;
	public GameObject explosao;
	public GameObject menos10;
	public GameObject mais10;
	public Material[] listaDeMateriais;
	public AudioClip pegaitem;
	public AudioClip explosaoaudio;
	public AudioClip combosom;
	
	private void Start ()
	{
	
	}
	
	private void Update ()
	{
		// Only the first touch is read, and only in the frame it begins, so a finger held down
		// triggers nothing more.
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began){
			Touch touch = Input.touches[0];
			Ray ray = Camera.main.ScreenPointToRay (new Vector3 (touch.position.x, touch.position.y, 0));
			RaycastHit hit;
			// Each clickitem casts its own ray and acts only when the nearest collider belongs to
			// its own object, so at most one instance handles a given tap.
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == gameObject ) {
				
				if(hit.collider.tag == "Inimigos"){
					
					// Destroy takes effect at the end of the frame, so transform.position is still
					// valid for the Instantiate calls that follow.
					Destroy (hit.collider.gameObject);
					GameObject clone;
					clone = Instantiate (fogo, transform.position, Quaternion.identity) as GameObject;
					// The rotation is applied after spawning, and the fixed name replaces the
					// "(Clone)" suffix that Instantiate adds.
					clone.transform.Rotate (270f, -90f, -270f);
					clone.name = "fogo";
					GameObject clone2;
					// The menos10 marker appears 1.4 world units right of and 0.9 above the
					// destroyed object.
					clone2 = Instantiate (menos10, transform.position + new Vector3 (1.4f, 0.9f, 0f), Quaternion.identity) as GameObject;
					clone2.transform.Rotate (90f, -90f, -270f);
					clone2.name = "menos10";
					GameObject clone3;
					clone3 = Instantiate (explosao, transform.position, Quaternion.identity) as GameObject;
					// The explosao clone removes itself once its particle system's duration has
					// passed.
					Destroy (clone3, clone3.particleSystem.duration);
					AudioSource.PlayClipAtPoint(explosaoaudio,Camera.main.transform.position);
					// No lower bound is applied, so a score of 5 becomes -5.
					tempojogo.pontosjogo = (tempojogo.pontosjogo - 10);
					tremecamera.treme = "s";
					// Any Inimigos hit breaks the chain, so the next Amigos hit starts counting
					// again from 1.
					tempojogo.combovalor = 0;	
				}else if(hit.collider.tag == "Amigos"){
					// The clip plays at the main camera's position rather than at the object.
					AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
					Destroy (hit.collider.gameObject);
					// The random material is set on the estrelas reference before instantiating,
					// so the new clone carries it.
					estrelas.renderer.material = sorteiaItemAmigo();
					GameObject clone;
					clone = Instantiate (estrelas, transform.position, Quaternion.identity) as GameObject;
					Destroy (clone, clone.particleSystem.duration);
					GameObject clone2;
					// The mais10 marker appears 1.2 units right of and 0.6 above the object.
					clone2 = Instantiate (mais10, transform.position +  new Vector3(1.2f, 0.6f, 0f), Quaternion.identity) as GameObject;
					clone2.transform.Rotate (90f, -90f, -270f);
					clone2.name = "mais10";
					tempojogo.pontosjogo = (tempojogo.pontosjogo + 10);
					
					
					
					// These are three separate checks on the collider's name, and each matching
					// substring lowers its own counter by one, stopping at zero. A counter already
					// at 0 stays 0, and a name containing two of the substrings lowers two
					// counters.
					if(hit.collider.name.Contains("amigo0")){
						int numero = tempojogo.item1;
						if(numero != 0){
							tempojogo.item1 = numero -1;
						}
						
					}
					if(hit.collider.name.Contains("amigo1")){
						int numero = tempojogo.item2;
						if(numero != 0){
							tempojogo.item2 = numero -1;
						}
						
					}
					if(hit.collider.name.Contains("amigo2")){
						int numero = tempojogo.item3;
						if(numero != 0){
							tempojogo.item3 = numero -1;
						}
						
					}	
					
					
					// The count keeps growing with every Amigos hit, and only the reset branches
					// clear it.
					tempojogo.combovalor = tempojogo.combovalor + 1;
					
					
					// The sound and tempojogo.combo = "s" fire at each multiple of 8 from 8 to 64.
					// For example, the 16th Amigos hit in a row triggers them, but the 72nd does
					// not.
					if(tempojogo.combovalor == 8){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					
					}else if(tempojogo.combovalor == 16){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 24){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 32){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 40){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 48){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					
					}else if(tempojogo.combovalor == 56){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 64){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}
					
				}else if(hit.collider.tag == "playagain"){
					AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
					// Reloads the scene named by configuracaofase.faseatualsta, which
					// configuracaofase.Awake copies from its inspector field.
					Application.LoadLevel(configuracaofase.faseatualsta);
				}else if(hit.collider.tag == "exitmenu"){
						AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
						// The destination is stored in animapizza.levelopen, and then
						// "cenaloading" is loaded rather than the menu scene itself.
						animapizza.levelopen = "cenamenu";
						Application.LoadLevel("cenaloading");
				}else if(hit.collider.tag == "nextpizza"){
						AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
						// Takes the same route as exitmenu, with the destination taken from
						// configuracaofase.proximafasesta.
						animapizza.levelopen = configuracaofase.proximafasesta;
						Application.LoadLevel("cenaloading");
				}else{
					// A hit on this object with any other tag resets the chain without changing
					// the score.
					tempojogo.combovalor = 0;
				}
			}
			
			// Returning here keeps the mouse check below from handling the same frame, since Unity
			// can also report a touch as a mouse button press.
			return;
		}
	
	
	
	
	
		// Runs the same dispatch as the touch path, reached only when no touch began this frame;
		// keep the two in step.
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
		
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == gameObject ) {

				
	

				if(hit.collider.tag == "Inimigos"){
					
					Destroy (hit.collider.gameObject);
					GameObject clone;
					clone = Instantiate (fogo, transform.position, Quaternion.identity) as GameObject;
					clone.transform.Rotate (270f, -90f, -270f);
					clone.name = "fogo";
					GameObject clone2;
					clone2 = Instantiate (menos10, transform.position + new Vector3 (1.4f, 0.9f, 0f), Quaternion.identity) as GameObject;
					clone2.transform.Rotate (90f, -90f, -270f);
					clone2.name = "menos10";
					GameObject clone3;
					clone3 = Instantiate (explosao, transform.position, Quaternion.identity) as GameObject;
					Destroy (clone3, clone3.particleSystem.duration);
					AudioSource.PlayClipAtPoint(explosaoaudio,Camera.main.transform.position);
					// This is the same unclamped -10 as in the touch path.
					tempojogo.pontosjogo = (tempojogo.pontosjogo - 10);
					tremecamera.treme = "s";
					tempojogo.combovalor = 0;
					
				}else if(hit.collider.tag == "Amigos"){
					AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
					Destroy (hit.collider.gameObject);
					estrelas.renderer.material = sorteiaItemAmigo();
					GameObject clone;
					clone = Instantiate (estrelas, transform.position, Quaternion.identity) as GameObject;
					Destroy (clone, clone.particleSystem.duration);
					GameObject clone2;
					clone2 = Instantiate (mais10, transform.position +  new Vector3(1.2f, 0.6f, 0f), Quaternion.identity) as GameObject;
					clone2.transform.Rotate (90f, -90f, -270f);
					clone2.name = "mais10";
					tempojogo.pontosjogo = (tempojogo.pontosjogo + 10);
					
					
					
					if(hit.collider.name.Contains("amigo0")){
						int numero = tempojogo.item1;
						if(numero != 0){
							tempojogo.item1 = numero -1;
						}
						
					}
					if(hit.collider.name.Contains("amigo1")){
						int numero = tempojogo.item2;
						if(numero != 0){
							tempojogo.item2 = numero -1;
						}
						
					}
					if(hit.collider.name.Contains("amigo2")){
						int numero = tempojogo.item3;
						if(numero != 0){
							tempojogo.item3 = numero -1;
						}
						
					}	
					
					
					tempojogo.combovalor = tempojogo.combovalor + 1;
					
					
					// This is the same multiples-of-8 rule as in the touch path.
					if(tempojogo.combovalor == 8){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					
					}else if(tempojogo.combovalor == 16){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 24){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 32){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 40){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 48){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					
					}else if(tempojogo.combovalor == 56){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}else if(tempojogo.combovalor == 64){
						AudioSource.PlayClipAtPoint(combosom,Camera.main.transform.position);
						tempojogo.combo = "s";
					}
					
				}else if(hit.collider.tag == "playagain"){
					AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
					Application.LoadLevel(configuracaofase.faseatualsta);
				}else if(hit.collider.tag == "exitmenu"){
					AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
					animapizza.levelopen = "cenamenu";
					Application.LoadLevel("cenaloading");
				}else if(hit.collider.tag == "nextpizza"){
					AudioSource.PlayClipAtPoint(pegaitem,Camera.main.transform.position);
					animapizza.levelopen = configuracaofase.proximafasesta;
					Application.LoadLevel("cenaloading");
				}else{
					tempojogo.combovalor = 0;
				}
				
			}
							
			
		}
	
	}
	
	/// <summary>
	/// Range with int arguments excludes the upper bound, so the index runs from 0 to Length-1 with
	/// each value equally likely. An empty listaDeMateriais makes Range return 0 and the indexing
	/// throw.
	/// </summary>
	Material sorteiaItemAmigo(){
		int sorteio = UnityEngine.Random.Range(0, listaDeMateriais.Length);
		
		return listaDeMateriais[sorteio];
		
	}
}

/*
 * Lets the player drag objeto along x with a single finger, after first touching a "Draggable"
 * collider within 100 units. It works like dragclick with touch in place of the A key and the
 * mouse. Lifting the finger or adding a second touch ends the drag and rebases the origin at
 * objeto's current position.
 */
using UnityEngine;

public class dragingmenu : MonoBehaviour
{
	private bool startTouch;
	private Vector3 startItemPosition;
	private Vector3 startTouchPos;
	public Transform objeto;
	private float hitDistance = 10.0f;

	
	private void Start ()
	{
		startTouch = false;
	}
	
	
	private void Update ()
	{
		
		if(Input.touchCount == 1){
			
			
			Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
			RaycastHit hit;
		
			if (Physics.Raycast (ray, out hit, 100.0f) && hit.collider.tag == "Draggable" && !startTouch) {
				hitDistance = hit.distance;
				
				startTouchPos = Camera.main.ScreenToWorldPoint(new Vector3 (Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, hitDistance));
				startTouch = true;
			}
			
			
			if(startTouch){
				Vector3 touchPos = Camera.main.ScreenToWorldPoint(new Vector3 (Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, hitDistance));  
			
        		Vector3 currentPos = objeto.position;
				currentPos.x = startItemPosition.x + (touchPos.x-startTouchPos.x);
				currentPos.z = startItemPosition.z;
				// New x values outside the open range -71 to 4 are dropped, so the menu stops at
				// those limits.
				if((currentPos.x < 4)&&(currentPos.x > -71) ){
						objeto.position = currentPos; 
				}
			}
		}else{
			startTouch = false;
			startItemPosition = objeto.position;
		}
		
	}
	
}

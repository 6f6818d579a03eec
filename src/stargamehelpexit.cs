/*
 * Handles menu buttons by casting a ray from the main camera through a touch or mouse click and
 * acting on the name of the hit object. The start, help, exit and back buttons each play the
 * pegaitem clip, then load a scene or quit. The touch and mouse paths repeat the same four cases,
 * and clicou remembers the last button handled.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class stargamehelpexit : MonoBehaviour {
	public AudioClip pegaitem;
    public string clicou;
    /// <summary>
    /// Clears the remembered button so every button works on its first press after the scene loads.
    /// </summary>
    void Start () {
        clicou = "";
	}

    void Update()
    {
        // Only the first touch counts, and only in the frame it begins, so holding a finger down
        // does not repeat the action.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            Touch touch = Input.touches[0];
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y, 0));
            RaycastHit rayHit;

            // The touch ray stops at 1000 units, whereas the mouse ray below has no distance
            // limit.
            if (Physics.Raycast(ray, out rayHit, 1000))
            {
                if (rayHit.collider.gameObject.name == "start")
                {
                    // A repeat press on the same button returns from Update at once, so the sound
                    // and the load are not started twice. A different button still goes through,
                    // because clicou then holds another name.
                    if (clicou == "Start") { return; }
                    clicou = "Start"; 
                    AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                    // The target scene name goes into a static field before the switch to the
                    // loading scene, since static fields keep their values across scene loads.
                    animapizza.levelopen = "cenamenu";
                    Application.LoadLevel("cenaloading");
                }
                else if (rayHit.collider.gameObject.name == "help")
                {
                    if (clicou == "help") { return; }
                    clicou = "help"; 
                    AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                    Application.LoadLevel("cenahelp");
                }
                else if (rayHit.collider.gameObject.name == "exit")
                {
                    if (clicou == "exit") { return; }
                    clicou = "exit"; 
                    AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                    Application.Quit();
                }
                else if (rayHit.collider.gameObject.name == "back")
                {
                    if (clicou == "back") { return; }
                    clicou = "back"; 
                    AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                    Application.LoadLevel("cenastart");
                }
            }
        }
        else
        {
            // Reached whenever the touch test above fails, including frames with no touches at
            // all, so a click is checked only when no new touch was handled.
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit rayHit;
                if (Physics.Raycast(ray, out rayHit))
                {
                    if (rayHit.collider.gameObject.name == "start")
                    {
                        if (clicou == "Start") { return; }
                        clicou = "Start"; 
                        AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                        animapizza.levelopen = "cenamenu";
                        Application.LoadLevel("cenaloading");
                    }
                    else if (rayHit.collider.gameObject.name == "help")
                    {
                        if (clicou == "help") { return; }
                        clicou = "help"; 
                        AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                        Application.LoadLevel("cenahelp");
                    }
                    else if (rayHit.collider.gameObject.name == "exit")
                    {
                        if (clicou == "exit") { return; }
                        clicou = "exit"; 
                        AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                        Application.Quit();
                    }
                    else if (rayHit.collider.gameObject.name == "back")
                    {
                        if (clicou == "back") { return; }
                        clicou = "back"; 
                        AudioSource.PlayClipAtPoint(pegaitem, Camera.main.transform.position);
                        Application.LoadLevel("cenastart");
                    }
                }
            }
        }
    }
}

/*
 * Turns a static shake request into one call of Tremer on the game camera. Start clears the flag
 * and saves this transform's pose, and Update calls Tremer and then resets the flag.
 */
using UnityEngine;

public class tremecamera : MonoBehaviour {
    
    public static string treme;
    public Camera camerajogo;
    public static Vector3 posicaocamera;
    public static Quaternion rotacaocamera;
	// Use this for initialization
	void Start () {
        treme = "n";
        posicaocamera = transform.position;
        rotacaocamera = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
        if (treme == "s")
        {
            
            camerajogo.GetComponent<CameraPadrao>().Tremer();
            treme = "n";
        }
	}
}

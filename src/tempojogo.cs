/*
 * Runs a sixty-second round. It counts down the clock, shows points, combo hits and the three item
 * counts, and at time zero stores the best score and opens a lose or win panel. The static fields
 * are the shared state: this class resets them in Start and reads them every frame. Apart from the
 * combo bonuses, nothing here raises pontosjogo or combovalor or lowers the item counts. A round
 * is won only when every item count is zero or below as the clock runs out, and combo milestones
 * add points, spawn effects and ask tremecamera to shake.
 */
using UnityEngine;

public class tempojogo : MonoBehaviour {
    public GUIText guitempo;
    public GUIText guipontos;
    public GUIText guicombo;
    public static string jogoacabou;
    public static int pontosjogo;
    public static string combo;
    public static int combovalor;
    public GameObject comboobject;
    public GameObject comboparticula;
    public Transform centrojogo;
    public Material[] materiaiscombo;
    /// <summary>
    /// Seconds remaining; Update subtracts the frame time and treats zero or below as the end of
    /// the round.
    /// </summary>
    float timeLeft = 60.0f;
    public AudioClip somfundo;
    public Transform gameover;
    public Transform gamewin;
    public Transform recordfase;
    public Transform recordfasewin;
    public GUIText[] itemAmigoTexto;
    /// <summary>
    /// Counts of the three items left in the round; they start at 10, but Start overwrites them
    /// from configuracaofase.
    /// </summary>
    public static int item1=10;
    public static int item2=10;
    public static int item3=10;
    
	// Use this for initialization
	void Start () {
        // Static values persist across scene loads, so every field shared with other scripts is
        // reset here at the start of each round.
        item1 = configuracaofase.item1sta;
        item2 = configuracaofase.item2sta;
        item3 = configuracaofase.item3sta;
        guitempo.text = "1:00";
        jogoacabou = "n";
        pontosjogo = 0;
        combovalor = 0;
        timeLeft = 60.0f; 
        // The AudioSource on this GameObject loops until Update stops it when the round ends.
        audio.loop = true;
        audio.Play();
        gameover.gameObject.active = false;
        gamewin.gameObject.active = false;
	}
	
	// Update is called once per frame
	void Update () {
        timeLeft -= Time.deltaTime;
        // Once time is up, this block runs on every later frame, so the one-time actions below are
        // guarded by whether a panel is already active.
        if (timeLeft <= 0.0f){
            jogoacabou = "s";
            audio.Stop();
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first play starts with a
            // record of 0.
            int recordfaseint = PlayerPrefs.GetInt(configuracaofase.recordfasesta);
            // Only a higher score is saved. After that, pontosjogo equals the stored record, so
            // later frames write nothing more.
            if(pontosjogo>recordfaseint){
                recordfaseint=pontosjogo;
                PlayerPrefs.SetInt(configuracaofase.recordfasesta,pontosjogo);
            }
            TextMesh textorecord = (TextMesh)recordfase.gameObject.GetComponent(typeof(TextMesh));
            textorecord.text = "Record: "+recordfaseint.ToString();
            TextMesh textorecordwin = (TextMesh)recordfasewin.gameObject.GetComponent(typeof(TextMesh));
            textorecordwin.text = "Record: " + recordfaseint.ToString();
            // Any item count still above zero means a loss; the win branch is reached only when
            // all three are zero or negative.
            if (item1>0 || item2>0 || item3>0){
                if (!gameover.gameObject.active)
                {
                    
                    gameover.gameObject.active = true;
                    gamewin.gameObject.active = false;
                    gameover.position = new Vector3(-4.03532f, -5.399555f, 32.96826f);
                    // Any exception from the ad call is swallowed, so the game-over panel stays
                    // up.
                    try
                    {
                        AdvertisementHandler.ShowAds();
                    }
                    catch { }
                    
                }
            }else{
                if (!gamewin.gameObject.active){
                    gamewin.gameObject.active = true;
                    gameover.gameObject.active = false;
                    // The guard above makes this reward run once per round: 10 is added to the
                    // stored total, which reads as 0 if it was never saved.
                    int pontosgeral = PlayerPrefs.GetInt("pontosgeral");
                    PlayerPrefs.SetInt("pontosgeral", 10 + pontosgeral);
                    PlayerPrefs.SetString(configuracaofase.abrefasesta,"s");
                    gamewin.position = new Vector3(-4.03532f, -5.399555f, 32.96826f);
                    try
                    {
                        AdvertisementHandler.ShowAds();
                    }
                    catch { }
                }
            }
        }
        else
        {
            // The cast truncates, so 9.7 seconds shows as "0:09" and 42.3 as "0:42". The label
            // drops from "1:00" straight to "0:59".
            if (timeLeft < 10)
            {
                guitempo.text = "0:0" + (int)timeLeft;
            }
            else
            {
                guitempo.text = "0:" + (int)timeLeft;
            }
        }
        guipontos.text = "PTS " + pontosjogo.ToString();
        itemAmigoTexto[0].text = item1.ToString();
        itemAmigoTexto[1].text = item2.ToString();
        itemAmigoTexto[2].text = item3.ToString();
        guicombo.text = "HITS " + combovalor.ToString();
        // The flag is consumed at once, so a combo request is checked only in the frame it is
        // seen. A bonus is paid only if combovalor then equals a milestone; for example, a request
        // at 9 hits pays nothing.
        if (combo == "s")
        {
            combo = "n";
            // Milestones come every 8 hits: 8 pays 50, 16 pays 100, 24 pays 200, and 32 through 64
            // pay 500 each. They use materials 0, 1, 2 and then 3, so materiaiscombo needs at
            // least four entries.
            if (combovalor == 8)
            {
                // The material is set on the template object before Instantiate so that the clone
                // takes it.
                comboobject.renderer.material = materiaiscombo[0];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[0];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                // The particle clone is removed once its system's duration has passed.
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 50;
                // Raises the shared flag that tremecamera polls to start a camera shake.
                tremecamera.treme = "s";
            }
            if (combovalor == 16)
            {
                comboobject.renderer.material = materiaiscombo[1];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[1];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 100;
                tremecamera.treme = "s";
            }
            if (combovalor == 24)
            {
                comboobject.renderer.material = materiaiscombo[2];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[2];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 200;
                tremecamera.treme = "s";
            }
            if (combovalor == 32)
            {
                comboobject.renderer.material = materiaiscombo[3];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[3];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 500;
                tremecamera.treme = "s";
            }
            if (combovalor == 40)
            {
                comboobject.renderer.material = materiaiscombo[3];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[3];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 500;
                tremecamera.treme = "s";
            }
            if (combovalor == 48)
            {
                comboobject.renderer.material = materiaiscombo[3];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[3];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 500;
                tremecamera.treme = "s";
            }
            if (combovalor == 56)
            {
                comboobject.renderer.material = materiaiscombo[3];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[3];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 500;
                tremecamera.treme = "s";
            }
            if (combovalor == 64)
            {
                comboobject.renderer.material = materiaiscombo[3];
                GameObject comboclone =
                (GameObject)Instantiate(comboobject, centrojogo.position, Quaternion.identity);
                comboclone.transform.Rotate(90, -90, -270);
                comboparticula.renderer.material = materiaiscombo[3];
                GameObject particulaclone = (GameObject)Instantiate(comboparticula, centrojogo.position, Quaternion.identity);
                Destroy(particulaclone, particulaclone.particleSystem.duration);
                pontosjogo = pontosjogo + 500;
                tremecamera.treme = "s";
            }
        }
        // Escape also covers the Android back button; either key leaves the round for the menu
        // scene without saving the record.
        if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Q))
        {
            Application.LoadLevel("cenamenu");
        }
	}
}

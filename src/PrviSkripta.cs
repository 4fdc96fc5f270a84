/*
 * Runs the main menu scene. Start restores saved settings from PlayerPrefs: the unlock flag,
 * difficulty, operator checkboxes and sound. On the first load in a process it also counts
 * launches, spawns the background sound and the video ad object, and calls into the Android
 * activity. Update turns mouse presses into raycast hits by object name: a press animates the hit
 * button, and a release over the same object dispatches on that name to change menus, settings or
 * scenes. The integer stanje records the open screen so Escape can step back or quit. The public
 * callbacks ProverioNet and ProverioNet2 receive a string result and either show the watch screen
 * or unlock directly.
 */
using System.Collections;
using UnityEngine;
public class PrviSkripta : MonoBehaviour
{
    /// <summary>
    /// Prefab instantiated only on the first Start in a process; its VideoReklame component becomes
    /// VReklame.
    /// </summary>
    public GameObject videoReklameGame;
    /// <summary>
    /// The four difficulty buttons, indexed by the saved tezina minus one; the selected one gets
    /// Stanje2 and the others Stanje1.
    /// </summary>
    public GameObject[] Dugmad;
    public Material Stanje1;
    public Material Stanje2;
    public GameObject LogoTrail;
    public GameObject PrviMeni;
    public GameObject DrugiMeni;
    public GameObject SabiranjeCheck;
    public GameObject OduzimanjeCheck;
    public GameObject MnozenjeCheck;
    public GameObject DeljenjeCheck;
    public GameObject PozadinskiZvuk;
    public AudioSource DugmeSound;
    public GameObject Parser;
    public GameObject facebook;
    /// <summary>
    /// Copy of a button's material made by AnimateButton on press and put back on release, so a
    /// press call must come before the matching release call.
    /// </summary>
    Material save;
    public GameObject SOundIsOn;
    public GameObject SOundIsOff;
    public GameObject Logo;
    public GameObject Dugme1;
    public GameObject Dugme2;
    public GameObject Dugme3;
    public GameObject TutorijalDugme;
    public GameObject ZvukZaAnim;
    public GameObject MoreDugme;

    public GameObject pozSound;
    /// <summary>
    /// Name of the object hit on mouse down, kept until mouse up so a click only counts when press
    /// and release hit the same object.
    /// </summary>
    string rez;
    /// <summary>
    /// Static, so the value survives scene reloads and is read again each time the menu loads.
    /// </summary>
    static public bool sound = true;
    /// <summary>
    /// Static flag that makes launch counting, ad setup and background sound happen once per
    /// process rather than on every menu load.
    /// </summary>
    static public bool prviput = true;
    /// <summary>
    /// Set when the "tutorial" key exists; decides whether DugmePlay loads the game directly or
    /// goes through the Tutorial scene first.
    /// </summary>
    bool tutorial = false;
    int pitao = 0;
    /// <summary>
    /// Static so the value outlives the scene change: set to 0 by the Tutorial button and to 1 on
    /// the first Play before loading the Tutorial scene.
    /// </summary>
    public static int KojaScena = 0;
    bool izadji = false;
    /// <summary>
    /// Launch count read from PlayerPrefs; one more than it is written back, so each first Start in
    /// a process increments it.
    /// </summary>
    int paljenje;

    /// <summary>
    /// Values used here: -1 and 0 quit on Escape, 1 is the second menu, 2 the no-internet screen, 3
    /// the watch screen, 4 the offers screen; Escape from 1 to 4 returns toward the second or first
    /// menu.
    /// </summary>
    int stanje = 0; //znaci da je u prvom meniju

    //ovaj je za animaciju tog dugmeta
    Vector3 PocetanScaleDugme;
    public float scaleFactor = 1.3f;
    /// <summary>
    /// Filled in Start: the base scale (12, 3, 1) times 1.3 gives (15.6, 3.9, 1); z is left
    /// unscaled.
    /// </summary>
    Vector3 AktivanScaleDugme;

    /// <summary>
    /// At least one of these four flags stays true, because a check can only be cleared while
    /// another operator is on.
    /// </summary>
    bool sabiranje = false;
    bool oduzimanje = false;
    bool mnozenje = false;
    bool deljenje = false;
    int brojAktivnih = 1;

    /// <summary>
    /// Static unlock state; true when the "Otkljucano" key exists or after an unlock in ProverioNet
    /// or ProverioNet2.
    /// </summary>
    public static bool Otkljucano = false;
    public GameObject Katanci;
    bool Unlocked = true;
    public VideoReklame VReklame;
    public GameObject NoInternet;
    /// <summary>
    /// True while the no-internet screen is open; together with ProveriSad it drives the polling in
    /// Update.
    /// </summary>
    bool InternetAktivan = false;
    /// <summary>
    /// Not reassigned in this class, so the poll in Update depends only on InternetAktivan and
    /// ProveriSad.
    /// </summary>
    bool NemaNet = true;
    /// <summary>
    /// Re-armed by ProveriNet two seconds after each check, so only one poll runs at a time.
    /// </summary>
    bool ProveriSad = true;
    public GameObject WatchEkran;
    public GameObject OffersEkran;


    void Start()
    {
        //namesti lockove da je ili otkljucano ili ne
        if (PlayerPrefs.HasKey("Otkljucano"))
        {
            Otkljucano = true;
            Katanci.SetActive(false);
        }

        //pusti animaciju loga
        LogoTrail.animation["LogoTrail"].speed = 1;
        LogoTrail.animation.Play("LogoTrail");

        //namesti pocetne i aktivne skale dugmeta za male ikonice
        PocetanScaleDugme = new Vector3(12, 3, 1);
        AktivanScaleDugme = new Vector3(PocetanScaleDugme.x * scaleFactor, PocetanScaleDugme.y * scaleFactor, PocetanScaleDugme.z);

        //ako je nesto prvi put pokrenuto
        if (!PlayerPrefs.HasKey("tezina"))
        {
            PlayerPrefs.SetInt("tezina", 1);
        }

        //doda cekove za postavke pi
        if (PlayerPrefs.HasKey("sabiranje"))
        {
            SabiranjeCheck.SetActive(true);
            sabiranje = true;
        }
        if (PlayerPrefs.HasKey("oduzimanje"))
        {
            oduzimanje = true;
            OduzimanjeCheck.SetActive(true);
        }
        if (PlayerPrefs.HasKey("mnozenje"))
        {
            mnozenje = true;
            MnozenjeCheck.SetActive(true);
        }
        if (PlayerPrefs.HasKey("deljenje"))
        {
            deljenje = true;
            DeljenjeCheck.SetActive(true);
        }

        //za reklamu i pozadinski zvuk
        if (prviput)
        {
            // With no launch count yet, this is the first launch, so sabiranje is switched on and
            // saved to make sure at least one operator is selected.
            if (PlayerPrefs.HasKey("paljenje")) paljenje = PlayerPrefs.GetInt("paljenje");
            else
            {
                sabiranje = true;
                SabiranjeCheck.SetActive(true);
                PlayerPrefs.SetString("sabiranje", "1");
                paljenje = 1;
            }
            // Example: if 2 is stored, paljenje is 2 and 3 is written back; on a fresh install
            // paljenje is 1 and 2 is written.
            PlayerPrefs.SetInt("paljenje", paljenje + 1);
            Instantiate(PozadinskiZvuk);

            // Instantiate returns Object, so it is cast to reach the VideoReklame component.
            GameObject game = Instantiate(videoReklameGame) as GameObject;
            VReklame = game.GetComponent<VideoReklame>();
            StartCoroutine(Reklame());
            prviput = false;
            // Oceni runs only on launches 3, 7, 12 and 20; the first launch is number 1, so the
            // third launch reads 3 here.
            if (paljenje == 3 || paljenje == 7 || paljenje == 12 || paljenje == 20) StartCoroutine(Oceni());
        }
        else
        {
            // On later loads the existing VideoReklame is looked up instead of creating another,
            // and Parser is activated.
            VReklame = FindObjectOfType(typeof(VideoReklame)) as VideoReklame;
            Parser.SetActive(true);
        }

        //zvuk za animaciju glavnog menija
        if (PlayerPrefs.HasKey("zvuk"))
        {
            int jesteLiPlay = PlayerPrefs.GetInt("zvuk");
            if (jesteLiPlay == 1)
            {
                sound = true;
                SOundIsOn.SetActive(true);
                AudioListener.volume = 1;
            }
            else
            {
                sound = false;
                SOundIsOff.SetActive(true);
                AudioListener.volume = 0;
            }
        }
        else
        {
            PlayerPrefs.SetInt("zvuk", 1);
            SOundIsOn.SetActive(true);
            AudioListener.volume = 1;
        }
        if (PlayerPrefs.HasKey("tutorial"))
        {
            tutorial = true;
        }
        // Writes all keys set above to disk in one go.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Brings the menu elements in one after another: the logo at 0.5 s, then a new clip every 0.2
    /// s, with LogoMainAnimation starting at 1.9 s.
    /// </summary>
    IEnumerator PrikaziSve()
    {
        yield return new WaitForSeconds(0.5f);
        Logo.animation.Play("LogoDodji");
        yield return new WaitForSeconds(0.2f);
        Dugme1.animation.Play("Dugme1Dodji");
        yield return new WaitForSeconds(0.2f);
        Dugme2.animation.Play("Dugme2Dodji");
        yield return new WaitForSeconds(0.2f);
        Dugme3.animation.Play("Dugme3Dodji");
        yield return new WaitForSeconds(0.2f);
        TutorijalDugme.animation.Play("TutorijalDodji");
        yield return new WaitForSeconds(0.2f);
        MoreDugme.animation.Play("MoreDodji");
        yield return new WaitForSeconds(0.2f);
        ZvukZaAnim.animation.Play("ZvukDodji");
        yield return new WaitForSeconds(0.2f);
        Logo.animation.Play("LogoMainAnimation");

    }

    //promeni jezik, to nek zvoni samo ako se prom
    public void PromeniJezik(string pom)
    {
        // The chosen value is stored under "jezik", then Parser is activated and the change is
        // saved to disk.
        PlayerPrefs.SetString("jezik", pom);
        Parser.SetActive(true);
        PlayerPrefs.Save();
    }

    void Update()
    {
        // Starts a connectivity poll only while the no-internet screen is open and no earlier poll
        // is still waiting.
        if (NemaNet && InternetAktivan && ProveriSad)
        {
            ProveriSad = false;
            StartCoroutine(ProveriNet());
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // While ads are on screen, Escape is passed to the Android activity and the menu state
            // is left unchanged.
            if (VideoReklame.ReklamePrikazane)
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        obj_Activity.Call("SkloniChartboost", "nesto");
                    }
                }
            }
            else if (stanje == -1)
            {
                Application.Quit();
            }
            else if (stanje == 0)
            {
                Application.Quit();
            }
            else if (stanje == 1)
            {
                stanje = 0;
                DrugiMeni.SetActive(false);
                PrviMeni.SetActive(true);
                Logo.SetActive(true);

            }
            else if (stanje == 2)
            {
                //znaci da je ugasen igrica a otvorio biranje neta i da je stisak escape poginuo
                stanje = 1;
                NoInternet.SetActive(false);
                DrugiMeni.SetActive(true);
                InternetAktivan = false;
            }
            else if (stanje == 3)
            {
                //znaci da je na watch united pa stavi da je jos uvek unutar igrice
                WatchEkran.SetActive(false);
                stanje = 1;
                DrugiMeni.SetActive(true);

            }
            else if (stanje == 4)
            {
                //uso u offers pa stavi opet na to
                OffersEkran.SetActive(false);
                stanje = 1;
                DrugiMeni.SetActive(true);
            }
        }

        // On press the hit name is kept; Zatamni and Iks get no press animation, and an empty name
        // means nothing was hit.
        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            if (rez != "Zatamni" && rez != "Iks" && rez != string.Empty)
            {
                AnimateButton2(GameObject.Find(rez), 1);
            }
        }
        // A release is handled only when the press hit something; the release animation is skipped
        // for Zatamni and Iks, as on press.
        if (Input.GetMouseButtonUp(0) && rez != string.Empty)
        {
            if (rez != "Zatamni")
            {
                if(rez != "Iks")
                AnimateButton2(GameObject.Find(rez), 2);
            }
            // Raycast again at the release point. Example: press on Dugme1 and release over Zvuk1
            // gives "Dugme1" and "Zvuk1", so only the release animation plays and no action runs.
            string rez2 = RaycastFunct(Input.mousePosition);
            if (rez == rez2)
            {
                if (rez2 == "Dugme1")
                {
                    stanje = 1;
                    PrviMeni.SetActive(false);
                    Logo.SetActive(false);
                    DrugiMeni.SetActive(true);
                    // The stored difficulty must be 1 to 4 for this index; it highlights the saved
                    // choice when the second menu opens.
                    int tezina = PlayerPrefs.GetInt("tezina");
                    Dugmad[tezina - 1].renderer.material = Stanje2;
                }
                else if (rez2 == "Tutorial")
                {
                    KojaScena = 0;
                    // Marks the tutorial as seen, so a later Play loads the game directly once
                    // Start reads the key again.
                    PlayerPrefs.SetString("tutorial", "a");
                    Application.LoadLevel("Tutorial");
                }
                else if (rez2 == "MoreGames")
                {
                    StartCoroutine(MoreApps());
                }
                else if (rez2 == "Zvuk1")
                {
                    SOundIsOn.SetActive(false);
                    SOundIsOff.SetActive(true);
                    sound = false;
                    PlayerPrefs.SetInt("zvuk", 0);
                    AudioListener.volume = 0;
                }
                else if (rez2 == "Zvuk2")
                {
                    SOundIsOn.SetActive(true);
                    SOundIsOff.SetActive(false);
                    sound = true;
                    PlayerPrefs.SetInt("zvuk", 1);
                    AudioListener.volume = 1;
                }
                else if (rez2 == "Iks")
                {
                    stanje = 0;
                    facebook.SetActive(false);

                }
                else if (rez2 == "DugmeTezina1")
                {
                    Dugmad[0].renderer.material = Stanje2;
                    Dugmad[1].renderer.material = Stanje1;
                    Dugmad[2].renderer.material = Stanje1;
                    Dugmad[3].renderer.material = Stanje1;
                    PlayerPrefs.SetInt("tezina", 1);
                    PlayerPrefs.Save();

                }
                else if (rez2 == "DugmeTezina2")
                {
                    Dugmad[0].renderer.material = Stanje1;
                    Dugmad[1].renderer.material = Stanje2;
                    Dugmad[2].renderer.material = Stanje1;
                    Dugmad[3].renderer.material = Stanje1;
                    PlayerPrefs.SetInt("tezina", 2);
                    PlayerPrefs.Save();

                }
                else if (rez2 == "DugmeTezina3")
                {
                    Dugmad[0].renderer.material = Stanje1;
                    Dugmad[1].renderer.material = Stanje1;
                    Dugmad[2].renderer.material = Stanje2;
                    Dugmad[3].renderer.material = Stanje1;
                    PlayerPrefs.SetInt("tezina", 3);
                    PlayerPrefs.Save();

                }
                else if (rez2 == "DugmeTezina4")
                {
                    Dugmad[0].renderer.material = Stanje1;
                    Dugmad[1].renderer.material = Stanje1;
                    Dugmad[2].renderer.material = Stanje1;
                    Dugmad[3].renderer.material = Stanje2;
                    PlayerPrefs.SetInt("tezina", 4);
                    PlayerPrefs.Save();

                }
                else if (rez2 == "DugmeSabiranjeCheck")
                {
                    //gleda da nije sve proglason da je false
                    if (sabiranje)
                    {
                        if (oduzimanje || mnozenje || deljenje)
                        {
                            sabiranje = false;
                            SabiranjeCheck.SetActive(false);
                        }
                    }
                    else
                    {
                        sabiranje = true;
                        SabiranjeCheck.SetActive(true);
                    }

                }
                else if (rez2 == "DugmeOduzimanjeCheck")
                {
                    if (oduzimanje)
                    {
                        if (sabiranje || mnozenje || deljenje)
                        {
                            oduzimanje = false;
                            OduzimanjeCheck.SetActive(false);
                        }
                    }
                    else
                    {
                        oduzimanje = true;
                        OduzimanjeCheck.SetActive(true);
                    }
                }
                else if (rez2 == "DugmeMnozenjeCheck")
                {
                    if (mnozenje)
                    {
                        if (oduzimanje || sabiranje || deljenje)
                        {
                            mnozenje = false;
                            MnozenjeCheck.SetActive(false);
                        }
                    }
                    else
                    {
                        mnozenje = true;
                        MnozenjeCheck.SetActive(true);
                    }
                }
                else if (rez2 == "DugmeDeljenjeCheck")
                {
                    if (deljenje)
                    {
                        if (oduzimanje || mnozenje || sabiranje)
                        {
                            deljenje = false;
                            DeljenjeCheck.SetActive(false);
                        }
                    }
                    else
                    {
                        deljenje = true;
                        DeljenjeCheck.SetActive(true);
                    }
                }
                else if (rez2 == "DugmePlay")
                {
                    //namesti u prefse da jesu ili da nisu oni operatori koje hteju

                    //za sabiranje
                    if (sabiranje)
                    {
                        PlayerPrefs.SetString("sabiranje", "1");
                    }
                    else
                    {
                        PlayerPrefs.DeleteKey("sabiranje");
                    }

                    //za oduzimanje
                    if (oduzimanje)
                    {
                        PlayerPrefs.SetString("oduzimanje", "1");
                    }
                    else
                    {
                        PlayerPrefs.DeleteKey("oduzimanje");
                    }

                    //za mnozenje
                    if (mnozenje)
                    {
                        PlayerPrefs.SetString("mnozenje", "1");
                    }
                    else
                    {
                        PlayerPrefs.DeleteKey("mnozenje");
                    }

                    //za deljenje
                    if (deljenje)
                    {
                        PlayerPrefs.SetString("deljenje", "1");
                    }
                    else
                    {
                        PlayerPrefs.DeleteKey("deljenje");
                    }
                    PlayerPrefs.Save();

                    // On the first Play the Tutorial scene loads with KojaScena 1 and the tutorial
                    // is marked as seen.
                    if (tutorial)
                    {
                        Application.LoadLevel("Fruit Match");
                    }
                    else
                    {
                        KojaScena = 1;
                        PlayerPrefs.SetString("tutorial", "a");
                        Application.LoadLevel("Tutorial");
                    }
                }
                else if (rez2 == "Katanci")
                {
                    // The result arrives later through ProverioNet.
                    ProveriInternet();
                }
                else if (rez2 == "InOKDugme")
                {
                    // Same steps as Escape from stanje 2: close the no-internet screen, stop
                    // polling and return to the second menu.
                    NoInternet.SetActive(false);
                    DrugiMeni.SetActive(true);
                    InternetAktivan = false;
                    stanje = 1;
                }
                else if (rez2 == "InWifiDugme")
                {
                    // Opens network settings while the no-internet screen stays open, so polling
                    // continues and ProverioNet2 can close the screen once a connection appears.
                    using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            obj_Activity.Call("OtvoriNetSettings", "nesto");
                        }
                    }
                }
                else if (rez2 == "InXDugme")
                {
                    NoInternet.SetActive(false);
                    DrugiMeni.SetActive(true);
                    InternetAktivan = false;
                    stanje = 1;
                }
                else if (rez2 == "WatchDugme")
                {
                    // Starts the ads and goes back to the second menu without waiting for them to
                    // finish.
                    VReklame.PustiReklame();
                    WatchEkran.SetActive(false);
                    stanje = 1;
                    DrugiMeni.SetActive(true);
                }
                else if (rez2 == "WXDugme")
                {
                    WatchEkran.SetActive(false);
                    stanje = 1;
                    DrugiMeni.SetActive(true);
                }
                else if (rez2 == "OfOKDugme" || rez2 == "OFXDugme")
                {
                    OffersEkran.SetActive(false);
                    stanje = 1;
                    DrugiMeni.SetActive(true);
                }

            }
        }
    }

    /// <summary>
    /// Asks the Android activity to check the connection; this only makes the request, and the
    /// answer comes through ProverioNet.
    /// </summary>
    void ProveriInternet()
    {
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("ProveriNet", "efesdsd");
            }
        }
    }

    /// <summary>
    /// Only "ima" is treated as connected. With a connection, an available ad opens the watch
    /// screen (stanje 3); with none, the unlock is saved and the locks are hidden at once. Any
    /// other string opens the no-internet screen (stanje 2) and sets InternetAktivan, which starts
    /// polling in Update.
    /// </summary>
    public void ProverioNet(string pom)
    {
        if (pom == "ima")
        {
            //ima internet i treba da izbaci poruku
            Debug.Log("Ima net");
            if (VReklame == null)
            {
                Debug.Log("NUllllllllllllllllllllll");
            }
            if (VReklame.ProveriReklame(1))
            {
                //znaci ima reklama  
                Debug.Log("Ima reklame");
                WatchEkran.SetActive(true);
                DrugiMeni.SetActive(false);
                stanje = 3;
            }
            else
            {
                Debug.Log("Nema reklame");
                PlayerPrefs.SetString("Otkljucano", "sveee");
                Otkljucano = true;
                OdgledaoReklame(); //ono sto se desi kad se klikne na watch
            }
        }
        else
        {
            //nema net i treba da izbaci poruku
            NoInternet.SetActive(true);
            DrugiMeni.SetActive(false);
            InternetAktivan = true;
            stanje = 2;
        }
    }

    /// <summary>
    /// Receives the poll result. Only "ima" acts: it stops polling and, like ProverioNet, opens the
    /// watch screen or unlocks, closing the no-internet screen either way. Any other string changes
    /// nothing, so the next poll runs.
    /// </summary>
    public void ProverioNet2(string pom)
    {
        Debug.Log("Proverio no internet i " + pom);
        if (pom == "ima")
        {
            InternetAktivan = false;
            if (VReklame.ProveriReklame(1))
            {
                //znaci ima reklama  
                WatchEkran.SetActive(true);
                DrugiMeni.SetActive(false);
                stanje = 3;
                NoInternet.SetActive(false);
            }
            else
            {
                PlayerPrefs.SetString("Otkljucano", "sveee");
                Otkljucano = true;
                OdgledaoReklame(); //ono sto se desi kad se klikne na watch
                NoInternet.SetActive(false);
                DrugiMeni.SetActive(true);
                InternetAktivan = false;
                stanje = 1;
            }
        }
    }

    /// <summary>
    /// Sends one poll request through the activity, then waits two seconds before re-arming
    /// ProveriSad, so polls come at most once every two seconds.
    /// </summary>
    IEnumerator ProveriNet()
    {
        bool net = false;
        bool reklame = false;
        bool editor = false;

        if (!editor)
        {
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("ProveriNet2", "efesdsd");
                }
            }
        }

        yield return new WaitForSeconds(2.0f);
        ProveriSad = true;


    }

    /// <summary>
    /// On press, keeps a copy of the button's material and swaps in another copy with alpha 0.8; on
    /// release, restores the kept copy.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff)
    {
        if (Onoff == 1)
        {
            //znaci animiranje - svetljenje
            save = new Material(btn.renderer.sharedMaterial);
            Material boja = new Material(btn.renderer.sharedMaterial);
            boja.color = new Color(save.color.r, save.color.g, save.color.b, 0.8f);
            btn.renderer.sharedMaterial = boja;
        }
        else
        {
            //znaci da je odanimirao
            btn.renderer.sharedMaterial = save;
        }

    }

    /// <summary>
    /// Buttons whose names contain Tezina or Check, and Katanci, are not animated.
    /// </summary>
    void AnimateButton2(GameObject btn, int Onoff)
    {
        if (!btn.name.Contains("Tezina") && !btn.name.Contains("Check") && btn.name != "Katanci")
        {
            if (Onoff == 1)
            {
                // On press, plays the click sound and runs Kliknuo forward.
                DugmeSound.Play(); ;
                btn.animation["Kliknuo"].speed = 1;
                btn.animation.Play("Kliknuo");
            }
            else
            {
                // Negative speed with normalizedTime 1 plays Kliknuo backward from its end,
                // undoing the press animation.
                btn.animation["Kliknuo"].speed = -1;
                btn.animation["Kliknuo"].normalizedTime = 1f;
                btn.animation.Play("Kliknuo");
            }
        }
    }



    /// <summary>
    /// Casts a ray up to 30 units from the main camera through the given screen point shifted by
    /// 4.71 in z. Returns the hit transform's name, or an empty string that callers treat as no
    /// hit.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = Camera.mainCamera.ScreenPointToRay(tach + new Vector3(0f, 0f, 4.71f));
        if (Physics.Raycast(ray, out hit, 30.0f))
        {
            return hit.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Only hides the locks; the callers of this method save the unlock flag themselves.
    /// </summary>
    public void OdgledaoReklame()
    {
        Katanci.SetActive(false);
    }




    /// <summary>
    /// Makes one call on the Android activity and then ends on the next frame.
    /// </summary>
    IEnumerator Reklame()
    {
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("Reklame");
            }
        }
        yield return null;
    }

    IEnumerator SmartWall()
    {
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("SmartWall");
            }
        }
        yield return null;
    }

    IEnumerator MoreApps()
    {
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("MoreApps");
            }
        }
        yield return null;
    }
    /// <summary>
    /// Started from Start only on launches 3, 7, 12 and 20.
    /// </summary>
    IEnumerator Oceni()
    {
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("OceniIgricu");
            }
        }
        yield return null;
    }
    IEnumerator Facebook()
    {
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Unlike the other activity calls, this one passes the integer argument 2.
                obj_Activity.Call("requestNOTappFacebookFriends", 2);
            }
        }
        yield return null;
    }





}

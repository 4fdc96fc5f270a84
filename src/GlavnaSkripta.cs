/*
 * Drives a screen where parts of a figure cycle through numbered textures loaded from Resources
 * folders. Clicks are resolved by raycasting to an object name, and an action fires only when
 * press and release land on the same object: step a part, toggle sound, randomize parts, or open a
 * menu. Each part exists in two sets, DeloviLevo and DeloviDesno, and a per-part flag picks which
 * set receives the next texture before the two swap through animations. The menu actions hide the
 * menu, capture a numbered screenshot, wait for the file, then pass its path to Android activity
 * methods. A static click counter triggers one DrugeReklame call at its fifth counted click.
 */
using UnityEngine;
using System.Collections;

public class GlavnaSkripta : MonoBehaviour {
	
	/// <summary>
	/// Hidden together with both side interfaces while the menu is open, and shown again when it
	/// closes.
	/// </summary>
	public GameObject MakeMe;
	/// <summary>
	/// Index 0 is shown when sound is on and index 1 when it is off; Start and the sound buttons
	/// keep exactly one of them active.
	/// </summary>
	public GameObject[] dugmici;
	/// <summary>
	/// Six labels filled by Lokalizuj; the array needs at least six entries.
	/// </summary>
	public TextMesh[] Tekstovi;
	public AudioSource finish, dugme, Shuffle;
	/// <summary>
	/// Static, so the count survives scene reloads; Update acts only on the value 5.
	/// </summary>
	public static int klik;
	
	public GameObject InterfejsLevo;
	public GameObject InterfejsDesno;
	public GameObject InterfejsMeni;
		
	public Texture2D nevidljivaTekstura;
	
	/// <summary>
	/// Two parallel sets of part objects indexed by part: 0 and 6 take RUKA textures, 1 NOGE, 2
	/// PLAST, 4 TORZO, 5 GLAVA, so each array needs at least seven entries.
	/// </summary>
	public GameObject[] DeloviLevo;
	public GameObject[] DeloviDesno;
	
	/// <summary>
	/// Copy of a button's material taken on press and put back on release by AnimateButton.
	/// </summary>
	private Material save;
	/// <summary>
	/// Name of the object under the pointer at the last press; compared with the name at release so
	/// an action needs both to be the same object.
	/// </summary>
	private string rez;
	
	public static bool sound = true;
	
	
	//------------------------------------VARIJABLE------------------------
	int pomRuke = 1;
	/// <summary>
	/// Per-part flags choosing which set receives the next texture: 0 means DeloviDesno, 1 means
	/// DeloviLevo; pomRuke starts at 1, so the first RUKA change goes to DeloviLevo.
	/// </summary>
	int pomNoge = 0;
	int pomPlasht = 0;
	int pomTrup = 0;
	int pomKarlica = 0;
	int pomGlava = 0;
	
	/// <summary>
	/// Current texture index per part; brojacRuke starts at 9 and the others at 0, so e.g. the
	/// first PromeniNogeLevo wraps 0 to 17 while the first PromeniNogeDesno moves 0 to 1.
	/// </summary>
	int brojacRuke = 9;
	int brojacNoge;
	int brojacPlasht;
	int brojacTrup;
	int brojacKarlica;
	int brojacGlava;
	
	/// <summary>
	/// Number of numbered textures in each Resources folder; the stepping methods wrap at these
	/// values.
	/// </summary>
	int brojRuke = 17;
	int brojNoge = 17;
	int brojPlasht = 15;
	int brojTrup;
	int brojKarlica = 16;
	int brojGlava = 20;
	
	Vector3[] pozicijeSredina;
	Vector3[] pozicijeLevo;
	Vector3[] pozicijeDesno;
	
	
	void Start () {
		// Mirrors the sound flag kept by PrviMeni into the listener volume and the toggle buttons.
		if(PrviMeni.sound){AudioListener.volume = 1; dugmici[0].SetActive(true); dugmici[1].SetActive(false);}
		else{AudioListener.volume = 0; dugmici[1].SetActive(true); dugmici[0].SetActive(false);}
		// Labels are written in a coroutine, one frame after Start.
		StartCoroutine(Lokalizuj());
	}
	
	IEnumerator Lokalizuj(){
		yield return 0;
		// A missing key reads as 0 and gives the first label set; values outside 0 to 9 match no
		// case and leave the labels as they are in the scene.
		int pom = PlayerPrefs.GetInt("Lokalizacija");
		switch(pom){
			case 0:
			Tekstovi[0].text = "Share on Facebook";
			Tekstovi[1].text = "Save image";
			Tekstovi[2].text = "Set as wallpaper";
			Tekstovi[3].text = "Set as contact photo";
			Tekstovi[4].text = "Start over";
			Tekstovi[5].text = "Close menu";
			break;
			case 1:
			Tekstovi[0].text = "Partager sur Facebook";
			Tekstovi[1].text = "Enregistrer l'image";
			Tekstovi[2].text = "Définir comme papier peint";
			Tekstovi[3].text = "Définir comme photo de contact";
			Tekstovi[4].text = "Recommencer";
			Tekstovi[5].text = "Fermer le menu";
			break;
			case 2:
			Tekstovi[0].text = "Compartir en Facebook";
			Tekstovi[1].text = "Salvar el imagen";
			Tekstovi[2].text = "Establecer como fondo";
			Tekstovi[3].text = "Establecer como contacto foto";
			Tekstovi[4].text = "Empezar de nuevo";
			Tekstovi[5].text = "Cerrar el menú";
			break;
			case 3:
			Tekstovi[0].text = "Partes em Facebook";
			Tekstovi[1].text = "Salvar imagem";
			Tekstovi[2].text = "Definir como papel de parede";
			Tekstovi[3].text = "Definir como contato foto";
			Tekstovi[4].text = "Começar de novo";
			Tekstovi[5].text = "Menu de perto";
			break;
			case 4:
			Tekstovi[0].text = "Condividi su Facebook";
			Tekstovi[1].text = "Salva immagine";
			Tekstovi[2].text = "Impostata come sfondo";
			Tekstovi[3].text = "Impostato come foto contatto";
			Tekstovi[4].text = "Ricominciare";
			Tekstovi[5].text = "Menu vicino";
			break;
			case 5:
			Tekstovi[0].text = "Auf Facebook teilen";
			Tekstovi[1].text = "Aufzusparen";
			Tekstovi[2].text = "Als Hintergrundbild";
			Tekstovi[3].text = "Gesetzt als \nAnsprechpartner photo";
			Tekstovi[4].text = "Vorne beginnen";
			Tekstovi[5].text = "Menü schließen";
			break;
			case 6:
			Tekstovi[0].text = "Доля на Facebook";
			Tekstovi[1].text = "Сохранить изображение";
			Tekstovi[2].text = "Установить в качестве обоев";
			Tekstovi[3].text = "Set as contact photo";
			Tekstovi[4].text = "Start over";
			Tekstovi[5].text = "Close menu";
			break;
			case 7:
			Tekstovi[0].text = "Dzielić na Facebooku";
			Tekstovi[1].text = "Zapisać obraz";
			Tekstovi[2].text = "Ustawić jako tapetę";
			Tekstovi[3].text = "Ustawić jako zdjęcie kontaktu";
			Tekstovi[4].text = "Zacząć od początku";
			Tekstovi[5].text = "Zamknij menu";
			break;
			case 8:
			Tekstovi[0].text = "Podeli na Facebook-u";
			Tekstovi[1].text = "Sačuvaj fotografiju";
			Tekstovi[2].text = "Podesi za pozadinu";
			Tekstovi[3].text = "Podesi za fotografiju kontakta";
			Tekstovi[4].text = "Počni ispočetka";
			Tekstovi[5].text = "Zatvori Meni";
			break;
			case 9:
			Tekstovi[0].text = " Κοινοποιήστε στο Facebook";
			Tekstovi[1].text = "Αποθήκευστε τη εικονα";
			Tekstovi[2].text = "Βαλτε ως φοντι";
			Tekstovi[3].text = "Βαλτε ως φωτογραφία επαφής";
			Tekstovi[4].text = "Ξεκινήστε από την αρχή";
			Tekstovi[5].text = "Κλείστε μενού";
			break;
		}
		
	}
	
	void Update () {
		
		//POVRATAK NA MENI
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// With the menu open, Escape closes it and restores the figure and side interfaces;
			// otherwise it reloads scene 0.
			if(InterfejsMeni.activeInHierarchy)
			{
					MakeMe.SetActive(true);
					InterfejsLevo.SetActive(true);
					InterfejsDesno.SetActive(true);
					InterfejsMeni.SetActive(false);	
			}
			else{Application.LoadLevel(0);}
		}	

		// IF CLICK
		if(Input.GetMouseButtonDown(0)){
			// The pressed name is kept until release; the six menu names and empty hits get no
			// press highlight.
			rez = RaycastFunct(Input.mousePosition);
			
			if(rez!=string.Empty && rez!="Close" && rez!="Contact" && rez!="SaveImage" && rez!="Share" && rez!="StartOver" && rez!="Wallpaper"){
				AnimateButton(GameObject.Find(rez), 1);
			}
		}
		
		
		
		// Release handling: for any name but the six menu names, restore the button's material,
		// then raycast again and act only if the release lands on the pressed object.
		if(Input.GetMouseButtonUp(0)){
		if(rez!=string.Empty && rez!="Close" && rez!="Contact" && rez!="SaveImage" && rez!="Share" && rez!="StartOver" && rez!="Wallpaper"){
		     //Animate release
                AnimateButton(GameObject.Find(rez), 2);
				
				
				
				// E.g. pressing Dugme3 and releasing over Dugme4 changes nothing.
				string rez2 = RaycastFunct(Input.mousePosition);
				if(rez == rez2){
					if(rez2 == "MakeMe"){
						// The MakeMe name hands control to the activity's DrugaIgrica method.
						using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
							using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
							jo.Call("DrugaIgrica");
							}
						}
					}
					
					//Click ON music
					if(rez2 == "DugmeSoundoff"){PrviMeni.sound = true;AudioListener.volume = 1; PlayerPrefs.SetInt("zvuk",1); dugmici[0].SetActive(true); dugmici[1].SetActive(false); }
					
					//Click OFF music
					if(rez2 == "DugmeSound"){PrviMeni.sound = false;AudioListener.volume = 0;PlayerPrefs.SetInt("zvuk",0); dugmici[1].SetActive(true); dugmici[0].SetActive(false); }
					
					
					//KOD LEVO
					if(rez2 == "Dugme3"){klik++;dugme.Play();PromeniRukeLevo();}
					// Each Dugme button counts toward klik, plays the button sound and steps one
					// part down through its textures with the Levo clips; Dugme2 drives the TORZO
					// textures through the Karlica methods.
					if(rez2 == "Dugme4"){klik++;dugme.Play();PromeniNogeLevo();}
					if(rez2 == "Dugme5"){klik++;dugme.Play();PromeniPlashtLevo();}
					if(rez2 == "Dugme2"){klik++;dugme.Play();PromeniKarlicuLevo();}
					if(rez2 == "Dugme1"){klik++;dugme.Play();PromeniGlavuLevo();}
					
					
					//KOD DESNO
					if (rez2 == "Dugme31"){klik++;dugme.Play();PromeniRukeDesno();}
					// The second row of buttons steps the same parts up, using the Desno clips.
					if (rez2 == "Dugme41"){klik++;dugme.Play();PromeniNogeDesno();}
					if (rez2 == "Dugme51"){klik++;dugme.Play();PromeniPlashtDesno();}
					if (rez2 == "Dugme21"){klik++;dugme.Play();PromeniKarlicuDesno();}
					if (rez2 == "Dugme11"){klik++;dugme.Play();PromeniGlavuDesno();}	
					
					//MORE GAMES
					if (rez2 == "Dugme61"){
						// Not counted in klik; it only forwards to the activity.
						StartCoroutine("MoreApps");}	
						
					
					
					// Counts as a click and changes five parts at once.
					if (rez2=="DugmeShuffle"){klik++;Shuffle.Play();RandomSve();}
					if (rez2=="DugmeFinish")
					{
						// Finish hides the figure and both side interfaces and opens the menu,
						// whose item names are handled in the else branch below.
						klik++;
						MakeMe.SetActive(false);
						InterfejsLevo.SetActive(false);
						InterfejsDesno.SetActive(false);
						InterfejsMeni.SetActive(true);
					}
					
					// klik is moved to 6 so this fires once; later clicks push it past 5 and
					// nothing here sets it back.
					if(klik == 5){klik = 6; StartCoroutine("DrugeReklame");}	
				}
				
				
			}else{
				
				// Menu items, and also releases after a press that hit nothing: an empty rez
				// matches an empty rez2 but none of the names below, so nothing happens.
				string rez2 = RaycastFunct(Input.mousePosition);
				if(rez == rez2){
					//IZABERI OPCIJU
					if(rez2 == "Close"){klik++;MakeMe.SetActive(true); InterfejsLevo.SetActive(true); InterfejsDesno.SetActive(true); InterfejsMeni.SetActive(false);}
					// Each menu action counts as a click; the capture coroutines are started by
					// name and run over several frames.
					if(rez2 == "Contact"){klik++;StartCoroutine("ContactPhoto");}
					if(rez2 == "SaveImage"){klik++;StartCoroutine("SaveImage");}
					if(rez2 == "Share"){klik++;StartCoroutine("Facebook");}
					// StartOver loads scene 0, the same target as Escape outside the menu.
					if(rez2 == "StartOver"){klik++;Application.LoadLevel(0);}							
					if(rez2 == "Wallpaper"){klik++;StartCoroutine("Wallpaper");}	
					
					// Same one-time trigger as in the button branch, so the fifth click can come
					// from either path.
					if(klik == 5){klik = 6; StartCoroutine("DrugeReklame");}				
				}							
			}
			
			// Runs after every release so textures replaced by the part swaps can be freed once no
			// renderer uses them.
			Resources.UnloadUnusedAssets();
			
		}
	}

	//PRIKAZI/SAKRIJ INTERFEJS
	IEnumerator InterfejsOnOff(int onOff){
		// Hides or shows the menu, then yields a frame so a caller waiting on it resumes after the
		// change; the capture coroutines call it with 0 first so the menu is hidden during the
		// capture.
		if(onOff == 0){
			InterfejsMeni.SetActive(false);
		}else{
			InterfejsMeni.SetActive(true);
		}
		yield return 0;	
	}	
	
	
	
	
	//---------------------------------------------- SVE FUNKCIJE ------------------------------------
	public void RandomSve()
	{
		// Random.Range with int bounds excludes the maximum, so each counter lands in 1 to its
		// count; the call that follows then steps it once more, e.g. a GLAVA counter of 1 wraps to
		// 20 in PromeniGlavuLevo.
		brojacGlava = Random.Range(1,brojGlava+1);
		brojacKarlica = Random.Range(1,brojKarlica+1);
		brojacNoge = Random.Range(1,brojNoge+1);
		brojacPlasht = Random.Range(1,brojPlasht+1);
		brojacRuke = Random.Range(1,brojRuke+1);
		
		// One change per part, mixing Levo and Desno calls; each call also flips that part's flag
		// and plays its swap clips.
		PromeniRukeLevo();
		PromeniPlashtDesno();
		PromeniGlavuLevo();
		PromeniNogeLevo();
		PromeniKarlicuDesno();

		
	}

	/// <summary>
	/// Steps the RUKA index down with wrap (1 becomes 17), loads that texture into the set the flag
	/// points to, plays the dodji clip on that set and the idi clip on the other, and flips the
	/// flag for the next call.
	/// </summary>
	public void PromeniRukeLevo(){
		if(brojacRuke > 1){brojacRuke--;}else{brojacRuke = brojRuke;}
		// Both objects at indices 0 and 6 of the receiving set get the texture; only index 0 is
		// animated.
		if(pomRuke == 0){
			pomRuke = pomRuke+1;
			
			Texture tex = Resources.Load("RUKA/"+brojacRuke.ToString()) as Texture;
			 
			// Assigning through material gives the renderer its own material instance, so the
			// other set keeps its old texture during the swap.
			DeloviDesno[0].GetComponent<Renderer>().material.mainTexture = tex;
			DeloviDesno[6].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[0].GetComponent<Animation>().Play("idiLevo"); 
			DeloviDesno[0].GetComponent<Animation>().Play("dodjiLevo");
		}else{
			pomRuke = 0;
			
			Texture tex = Resources.Load("RUKA/"+brojacRuke.ToString()) as Texture;
			 
			DeloviLevo[0].GetComponent<Renderer>().material.mainTexture = tex;
			DeloviLevo[6].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[0].GetComponent<Animation>().Play("idiLevo"); 
			DeloviLevo[0].GetComponent<Animation>().Play("dodjiLevo");
		}  
		
	}
	
	
	//---------------------------------- RUKA DESNO --------------------------------------
	public void PromeniRukeDesno(){
		// Steps up with wrap (17 becomes 1) and uses the Desno clips; it shares brojacRuke and
		// pomRuke with PromeniRukeLevo, so presses on either side move one index and one
		// alternation.
		if(brojacRuke < brojRuke){brojacRuke++;}else{brojacRuke = 1;}
		if(pomRuke == 0){
			pomRuke = pomRuke+1;
			
			Texture tex = Resources.Load("RUKA/"+brojacRuke.ToString()) as Texture;
			 
			DeloviDesno[0].GetComponent<Renderer>().material.mainTexture = tex;
			DeloviDesno[6].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[0].GetComponent<Animation>().Play("idiDesno"); 
			DeloviDesno[0].GetComponent<Animation>().Play("dodjiDesno");
		}else{
			pomRuke = 0;
			
			Texture tex = Resources.Load("RUKA/"+brojacRuke.ToString()) as Texture;
			 
			DeloviLevo[0].GetComponent<Renderer>().material.mainTexture = tex;
			DeloviLevo[6].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[0].GetComponent<Animation>().Play("idiDesno"); 
			DeloviLevo[0].GetComponent<Animation>().Play("dodjiDesno");
		}  
	}
	
	//---------------------------------- NOGA LEVO ---------------------------
	public void PromeniNogeLevo(){
		// Same alternation for the NOGE folder at index 1 with no second object; 1 wraps to 17.
		if(brojacNoge > 1){brojacNoge--;}else{brojacNoge = brojNoge;}
		if(pomNoge == 0){
			pomNoge = pomNoge+1;
			
			Texture tex = Resources.Load("NOGE/"+brojacNoge.ToString()) as Texture;
			 
			DeloviDesno[1].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[1].GetComponent<Animation>().Play("idiLevo"); 
			DeloviDesno[1].GetComponent<Animation>().Play("dodjiLevo");
		}else{
			pomNoge = 0;
			
			Texture tex = Resources.Load("NOGE/"+brojacNoge.ToString()) as Texture;
			 
			DeloviLevo[1].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[1].GetComponent<Animation>().Play("idiLevo"); 
			DeloviLevo[1].GetComponent<Animation>().Play("dodjiLevo");
		}  
	}
	
	//---------------------------------- NOGA DESNO ---------------------
	public void PromeniNogeDesno(){
		// NOGE step up: 17 wraps to 1.
		if(brojacNoge < brojNoge){brojacNoge++;}else{brojacNoge = 1;}
		if(pomNoge == 0){
			pomNoge = pomNoge+1;
			
			Texture tex = Resources.Load("NOGE/"+brojacNoge.ToString()) as Texture;
			 
			DeloviDesno[1].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[1].GetComponent<Animation>().Play("idiDesno"); 
			DeloviDesno[1].GetComponent<Animation>().Play("dodjiDesno");
		}else{
			pomNoge = 0;
			
			Texture tex = Resources.Load("NOGE/"+brojacNoge.ToString()) as Texture;
			 
			DeloviLevo[1].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[1].GetComponent<Animation>().Play("idiDesno"); 
			DeloviLevo[1].GetComponent<Animation>().Play("dodjiDesno");
		}  
	}
	
	//---------------------------------- PLAST LEVO ---------------------------
	public void PromeniPlashtLevo(){
		// PLAST folder at index 2; 1 wraps to 15.
		if(brojacPlasht > 1){brojacPlasht--;}else{brojacPlasht = brojPlasht;}
		if(pomPlasht == 0){
			pomPlasht = pomPlasht+1;
			
			Texture tex = Resources.Load("PLAST/"+brojacPlasht.ToString()) as Texture;
			 
			DeloviDesno[2].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[2].GetComponent<Animation>().Play("idiLevo"); 
			DeloviDesno[2].GetComponent<Animation>().Play("dodjiLevo");
		}else{
			pomPlasht = 0;
			
			Texture tex = Resources.Load("PLAST/"+brojacPlasht.ToString()) as Texture;
			 
			DeloviLevo[2].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[2].GetComponent<Animation>().Play("idiLevo"); 
			DeloviLevo[2].GetComponent<Animation>().Play("dodjiLevo");
		}  
	}
	
	//---------------------------------- PLAST DESNO --------------------
	public void PromeniPlashtDesno(){
		// PLAST step up: 15 wraps to 1.
		if(brojacPlasht < brojPlasht){brojacPlasht++;}else{brojacPlasht = 1;}
		if(pomPlasht == 0){
			pomPlasht = pomPlasht+1;
			
			Texture tex = Resources.Load("PLAST/"+brojacPlasht.ToString()) as Texture;
			 
			DeloviDesno[2].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[2].GetComponent<Animation>().Play("idiDesno"); 
			DeloviDesno[2].GetComponent<Animation>().Play("dodjiDesno");
		}else{
			pomPlasht = 0;
			
			Texture tex = Resources.Load("PLAST/"+brojacPlasht.ToString()) as Texture;
			 
			DeloviLevo[2].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[2].GetComponent<Animation>().Play("idiDesno"); 
			DeloviLevo[2].GetComponent<Animation>().Play("dodjiDesno");
		}  
	}	
	
	//---------------------------------- KARLICA LEVO ---------------------------
	public void PromeniKarlicuLevo(){
		// The Karlica methods load from the TORZO folder into index 4; 1 wraps to 16.
		if(brojacKarlica > 1){brojacKarlica--;}else{brojacKarlica = brojKarlica;}
		if(pomKarlica == 0){
			pomKarlica = pomKarlica+1;
			
			Texture tex = Resources.Load("TORZO/"+brojacKarlica.ToString()) as Texture;
			 
			DeloviDesno[4].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[4].GetComponent<Animation>().Play("idiLevo"); 
			DeloviDesno[4].GetComponent<Animation>().Play("dodjiLevo");
		}else{
			pomKarlica = 0;
			
			Texture tex = Resources.Load("TORZO/"+brojacKarlica.ToString()) as Texture;
			 
			DeloviLevo[4].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[4].GetComponent<Animation>().Play("idiLevo"); 
			DeloviLevo[4].GetComponent<Animation>().Play("dodjiLevo");
		}  
	}
	
	
	//---------------------------------- KARLICA DESNO --------------------
	public void PromeniKarlicuDesno(){
		// TORZO step up: 16 wraps to 1.
		if(brojacKarlica < brojKarlica){brojacKarlica++;}else{brojacKarlica = 1;}
		if(pomKarlica == 0){
			pomKarlica = pomKarlica+1;
			
			Texture tex = Resources.Load("TORZO/"+brojacKarlica.ToString()) as Texture;
			 
			DeloviDesno[4].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[4].GetComponent<Animation>().Play("idiDesno"); 
			DeloviDesno[4].GetComponent<Animation>().Play("dodjiDesno");
		}else{
			pomKarlica = 0;
			
			Texture tex = Resources.Load("TORZO/"+brojacKarlica.ToString()) as Texture;
			 
			DeloviLevo[4].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[4].GetComponent<Animation>().Play("idiDesno"); 
			DeloviLevo[4].GetComponent<Animation>().Play("dodjiDesno");
		}  
	}	
	
	//---------------------------------- GLAVA LEVO ---------------------------
	public void PromeniGlavuLevo(){
		// GLAVA folder at index 5; 1 wraps to 20.
		if(brojacGlava > 1){brojacGlava--;}else{brojacGlava = brojGlava;}
		if(pomGlava == 0){
			pomGlava = pomGlava+1;
			
			Texture tex = Resources.Load("GLAVA/"+brojacGlava.ToString()) as Texture;
			 
			DeloviDesno[5].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[5].GetComponent<Animation>().Play("idiLevo"); 
			DeloviDesno[5].GetComponent<Animation>().Play("dodjiLevo");
		}else{
			pomGlava = 0;
			
			Texture tex = Resources.Load("GLAVA/"+brojacGlava.ToString()) as Texture;
			 
			DeloviLevo[5].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[5].GetComponent<Animation>().Play("idiLevo"); 
			DeloviLevo[5].GetComponent<Animation>().Play("dodjiLevo");
		}  
	}
	
	//---------------------------------- GLAVA DESNO --------------------
	public void PromeniGlavuDesno(){
		// GLAVA step up: 20 wraps to 1.
		if(brojacGlava < brojGlava){brojacGlava++;}else{brojacGlava = 1;}
		if(pomGlava == 0){
			pomGlava = pomGlava+1;
			
			Texture tex = Resources.Load("GLAVA/"+brojacGlava.ToString()) as Texture;
			 
			DeloviDesno[5].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviLevo[5].GetComponent<Animation>().Play("idiDesno"); 
			DeloviDesno[5].GetComponent<Animation>().Play("dodjiDesno");
		}else{
			pomGlava = 0;
			
			Texture tex = Resources.Load("GLAVA/"+brojacGlava.ToString()) as Texture;
			 
			DeloviLevo[5].GetComponent<Renderer>().material.mainTexture = tex;
			
			DeloviDesno[5].GetComponent<Animation>().Play("idiDesno"); 
			DeloviLevo[5].GetComponent<Animation>().Play("dodjiDesno");
		}  
	}	
	
	//---------------------------------- PRIVATE METHODS -------------------------
	IEnumerator SaveImage(){
		// Hides the menu and waits for that to take effect before anything is captured.
		yield return StartCoroutine(InterfejsOnOff(0));
		int brojka = 0;
		// Finds the first unused number, e.g. with Photo0.png and Photo1.png present the new file
		// is Photo2.png.
		while(System.IO.File.Exists(Application.persistentDataPath+ "/Photo"+brojka.ToString()+".png")){
			brojka++;
		}
		string putanja = Application.persistentDataPath+ "/Photo"+brojka.ToString()+".png";
		// Slikaj gets only the file name while the checks use the full path under
		// persistentDataPath, where the capture is expected to land.
		yield return StartCoroutine(Slikaj("Photo"+brojka.ToString()+".png"));
		
		// The file appears after the call that requests it, so this checks every two frames until
		// it exists before the path is used.
		while(!System.IO.File.Exists(putanja)){
			yield return 0; yield return 0;
		}
		if(System.IO.File.Exists(putanja)){
			yield return StartCoroutine(InterfejsOnOff(1));
		}
		
		
		// Passes the full path to the activity's SaveToSD method through
		// UnityPlayer.currentActivity.
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				        obj_Activity.Call("SaveToSD",putanja);
			}
		}
	}
	//-------------------------------------------------------------------
	IEnumerator Wallpaper(){
		
		yield return StartCoroutine(InterfejsOnOff(0));
		
		// Zooms the orthographic camera out to 20 for the capture and back to 12.8 once the file
		// exists, before the menu returns.
		Camera.main.orthographicSize = 20;
		int brojka = 0;
		while(System.IO.File.Exists(Application.persistentDataPath+ "/Wallpaper"+brojka.ToString()+".png")){
			brojka++;
		}
		string putanja = Application.persistentDataPath+ "/Wallpaper"+brojka.ToString()+".png";
		yield return StartCoroutine(Slikaj("Wallpaper"+brojka.ToString()+".png"));
		while(!System.IO.File.Exists(putanja)){
			yield return 0; yield return 0;
		}
		if(System.IO.File.Exists(putanja)){
			Camera.main.orthographicSize = 12.8f; 
		}
		
		yield return StartCoroutine(InterfejsOnOff(1));
		
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				        // Same numbering and wait as SaveImage with the Wallpaper prefix; the
				        // activity method here is wallpaper.
				        obj_Activity.Call("wallpaper",putanja);	
			}
		}
	}
	//--------------------------------------------------------------------------------
	IEnumerator ContactPhoto(){
		// Same capture sequence as SaveImage with the Contact prefix, ending in the activity's
		// contact method.
		yield return StartCoroutine(InterfejsOnOff(0));
		int brojka = 0;
		while(System.IO.File.Exists(Application.persistentDataPath+ "/Contact"+brojka.ToString()+".png")){
			brojka++;
		}
		string putanja = Application.persistentDataPath+ "/Contact"+brojka.ToString()+".png";
		yield return StartCoroutine(Slikaj("Contact"+brojka.ToString()+".png"));
		
		while(!System.IO.File.Exists(putanja)){
			yield return 0; yield return 0;
		}
		if(System.IO.File.Exists(putanja)){
			yield return StartCoroutine(InterfejsOnOff(1));
		}
		

		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				        obj_Activity.Call("contact",putanja);
			}
		}
	}
	
	
	//------------------------------------------------------------------
	IEnumerator Facebook(){
		// Same capture sequence with the Facebook prefix, ending in the activity's facebook
		// method.
		yield return StartCoroutine(InterfejsOnOff(0));
		int brojka = 0;
		while(System.IO.File.Exists(Application.persistentDataPath+ "/Facebook"+brojka.ToString()+".png")){
			brojka++;
		}
		string putanja = Application.persistentDataPath+ "/Facebook"+brojka.ToString()+".png";
		yield return StartCoroutine(Slikaj("Facebook"+brojka.ToString()+".png"));
		
		while(!System.IO.File.Exists(putanja)){
			yield return 0; yield return 0;
		}
		if(System.IO.File.Exists(putanja)){
			yield return StartCoroutine(InterfejsOnOff(1));
		}
		

		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				obj_Activity.Call("facebook",putanja);
			}
		}
	}
	//----------------------------------------------------------------------------------
	private IEnumerator Slikaj(string path)
	{
		// Requests the capture after the next fixed-update step.
		yield return new WaitForFixedUpdate();
		 
		// Captures at twice the screen resolution; the file is written later, which is why the
		// callers poll for it.
		Application.CaptureScreenshot(path, 2);
	}
	
	//------------------ DRUGE REKLAME -------------------------------
	IEnumerator DrugeReklame(){
		using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				// Calls the activity's DrugeReklame method with an empty argument, then yields one
				// frame.
				obj_Activity.Call("DrugeReklame",string.Empty);
			}
		}
		yield return 0;

	}
	//----------------------------------------------
	//ANIMIRAJ DUGME
	 void AnimateButton(GameObject btn, int Onoff){
		
		// On press, stores a copy of the button's shared material and gives the button a second
		// copy with alpha 0.8; any other value puts the stored copy back.
		if(Onoff == 1){
			// save holds one material only, so a press and its release must pair on the same
			// button, as Update ensures through rez.
			save = new Material(btn.GetComponent<Renderer>().sharedMaterial);
			
			Material tmpMat = new Material(btn.GetComponent<Renderer>().sharedMaterial);
			tmpMat.color = new Color(save.color.r, save.color.g,save.color.b, 0.8f);
		
			
			// Swapping in a new sharedMaterial leaves other objects that use the original material
			// untouched.
			btn.GetComponent<Renderer>().sharedMaterial = tmpMat;
		}else{
			btn.GetComponent<Renderer>().sharedMaterial = save;
		}
		
		
	}
	//--------------------------------------------------
	//RAYCAST
	string RaycastFunct(Vector3 tach){
		
		// All button handling is keyed on the returned object name, so renaming a scene object
		// cuts it off from its action.
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		// Only colliders within 30 units count; no hit returns an empty string, which matches none
		// of the button names.
		if(Physics.Raycast(ray, out hit, 30.0F)){
			return hit.transform.name;
		}else{
			return string.Empty;
		}
	}
	//----------------------------------------------------
	IEnumerator MoreApps(){
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				// Forwards to the activity's MoreApps method, then yields one frame.
				obj_Activity.Call("MoreApps");
			}
		}
		yield return 0;
	} 
}

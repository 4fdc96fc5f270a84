/*
 * Runs one match of a four-player tap game: a countdown, then repeated rounds until one player
 * reaches 10 points. In each round, 14 pieces are textured from a 13 by 12 grid of Resources
 * images and laid out in non-overlapping spots. Update starts a round only when two flags are set:
 * HocuDalje, from the countdown or the end of the last hit, and namestioPomocne, from PostaviLazne
 * when the helper objects are placed. So each round's layout is searched while the previous round
 * is played. Touching a PraviDole, PraviGore, PraviDoleDesno or PraviGoreDesno object scores for
 * that side and sets a flag that Update uses to glide the real pieces to the scorer's corner; a
 * completed tap on a fake piece costs a point. Escape and on-screen buttons drive pause, restart
 * and the return to scene 0, and a win ends with a call into the Android activity.
 */
using UnityEngine;
using System.Collections;

public class ManagerFruit4Player : MonoBehaviour {
	
	
	public AudioSource WinerZvuk;

	public GameObject PauzaDugme;
	
	public AudioSource PogodioZvuk;
	public AudioSource PromashioZvuk;
	
	public GameObject ParticleDoleFireworks;
	public GameObject ParticleGoreFireworks;
	public GameObject ParticleDoleDesnoFireworks;
	public GameObject ParticleGoreDesnoFireworks;
	
	public AudioSource DugmeSound;
	public AudioSource odbrojavanjeSound;
	

	
	/// <summary>
	/// When true, the top-right slots are left out: each layout deactivates PraviGoreDesno,
	/// LazniGore[1] and LazniGore[3] instead of placing them.
	/// </summary>
	public bool Treca;
	
	/// <summary>
	/// Shared materials tinted per player: kockica1 for DoleDesno, kockica2 for GoreDesno, kockica3
	/// for Dole, kockica4 for Gore. They turn green on a hit and red on a miss, and go back to
	/// white through VratiBoju or when the hit animation ends.
	/// </summary>
	public Material kockica1;
	public Material kockica2;
	public Material kockica3;
	public Material kockica4;
	
	/// <summary>
	/// Copy of a button's material, taken on press and restored on release by AnimateButton2; all
	/// buttons share this one slot.
	/// </summary>
	private Material save;

	public GameObject WinerDole;
	public GameObject WinerGore;
	public GameObject WinerDoleDesno;
	public GameObject WinerGoreDesno;
	
	public ParticleSystem ParDole;
	public ParticleSystem ParGore;
	
	/// <summary>
	/// The visible pieces. PostaviVocke copies each one's transform from the same index of
	/// SviDeloviNovi, so both arrays need at least 14 entries.
	/// </summary>
	public GameObject[] SviDelovi;
	public GameObject[] SviDeloviNovi;
	
	public GameObject PauzaDole;
	public GameObject PauzaGore;
	
	public GameObject OdbrojavanjeCelo;
	
	public GameObject Delovi;
	
	public GameObject ZadnjiDole;
	public GameObject ZadnjiGore;
	
	
	
	
	public GameObject BrojiAnimator;
	public GameObject BrojiAnimator2;
	public GameObject BrojiAnimator3;
	public GameObject BrojiAnimator4;
	
	public TextMesh TekstBrojGore;
	public TextMesh TekstBrojDole;
	public TextMesh TekstBrojGoreDesno;
	public TextMesh TekstBrojDoleDesno;

	
	/// <summary>
	/// Receives textures at indices 0 to 10 in PostaviTeksture3, so it needs at least 11 entries.
	/// </summary>
	public Material[] Materiali;
	private int dubina;
	
	
	
	
	
	
	
	public TextMesh ScoreGore;
	public TextMesh ScoreDole;
	public TextMesh ScoreGoreDesno;
	public TextMesh ScoreDoleDesno;
	
	
	public GameObject NevidljiviGore;
	public GameObject NevidljiviDole;
	
	
	/// <summary>
	/// Object names hit at touch begin (rez) and at touch end (rez2), indexed by touch number, so
	/// up to 20 simultaneous touches are tracked.
	/// </summary>
	private string[] rez;
	private string[] rez2;
	
	public Material PraviMaterijal;
	
	public GameObject[] LazniGore;
	public GameObject[] LazniDole;
	
	/// <summary>
	/// All four move together to the scorer's corner during the hit animation in Update.
	/// </summary>
	public GameObject PraviGore;
	public GameObject PraviDole;
	public GameObject PraviGoreDesno;
	public GameObject PraviDoleDesno;
	
	/// <summary>
	/// Helper targets placed by PostaviLazne for the next round's layout.
	/// </summary>
	public GameObject PraviGorePom;
	public GameObject PraviDolePom;
	public GameObject PraviGoreDesnoPom;
	public GameObject PraviDoleDesnoPom;
	
	
	
	
	
	/// <summary>
	/// World x of the screen's right edge, set once in Start; levaTacka is its mirror and sirina
	/// the full width between them.
	/// </summary>
	private float desnaTacka;
	
	private float levaTacka;
	
	private float sirina;
	
	
	/// <summary>
	/// Points per player. Misses never push them below 0, and reaching 10 ends the match in Update.
	/// </summary>
	private int brojPoenaDole;
	
	private int brojPoenaGore;
	
	private int brojPoenaDoleDesno;
	
	private int brojPoenaGoreDesno;
	
	
	/// <summary>
	/// Holds the last texture loaded for each of the 11 materials.
	/// </summary>
	private Texture[] texture;
	
	
	private Vector3 Pozicija;
	
	private Vector3 Scale;
	
	/// <summary>
	/// Pool of unused grid cells 0 to 155 (row * 12 + column); PostaviTeksture3 draws one per
	/// round.
	/// </summary>
	private ArrayList lista;
	
	/// <summary>
	/// Set by the matching Animacija method. While any of them is true, Update animates the real
	/// pieces toward Pozicija.
	/// </summary>
	private bool PogodioDole;
	
	private bool PogodioGore;
	
	private bool PogodioDoleDesno;
	
	private bool PogodioGoreDesno;
	
	private int[] NizIndeksa = new int[]{2,3,1,4,5};
	
	private bool AnimacijeSkaliranje = true;
	
	private int SkalirajKoji;

	
	
	
	
	
	
	private bool pauza;
	
	/// <summary>
	/// True from the end of the countdown until a win. It decides whether Escape pauses or leaves
	/// to scene 0, and it gates the on-screen Pauza button.
	/// </summary>
	private bool poceo;
	
	/// <summary>
	/// Set when PostaviLazne has finished placing the helpers; Update needs it together with
	/// HocuDalje to start a round.
	/// </summary>
	private bool namestioPomocne;
	
	
	private bool HocuDalje;
	
	/// <summary>
	/// True from a hit until the next round's pieces are shown, which blocks further hits and miss
	/// penalties. It starts true, so nothing scores before the first round.
	/// </summary>
	private bool pogodioNeko = true;
	
	
	
	/// <summary>
	/// Parking spot for helpers before a new layout search, outside the -12.7 to 12.7 band that the
	/// searches cover.
	/// </summary>
	private Vector3 pomeriUDjavola;
	
	/// <summary>
	/// Per-frame Lerp factors for the hit animation's position, rotation and scale in Update.
	/// </summary>
	public float brzinaPogodio = 0.2f;
	public float rotacijaPogodio = 0.2f;
	public float scalePogodio = 0.2f;
	
	
	
	
	void Start(){
		
		pomeriUDjavola = new Vector3(40,40,0);
		
		Scale = new Vector3(3,3,1);
		
		rez = new string[20];
		rez2 = new string[20];
		
		lista = new ArrayList();
		
		texture = new Texture[11];
		
		
		// The left edge is taken as the mirror of the right edge, so the layout assumes the camera
		// is centred on x = 0.
		desnaTacka = (Camera.mainCamera).ScreenToWorldPoint(new Vector3((float)Screen.width, 0, 0)).x;
		levaTacka = -desnaTacka;
		sirina = 2*desnaTacka;
		
		
		// The countdown and the first layout search run side by side; the first round starts in
		// Update once both are done.
		StartCoroutine(Odbrojavanje());
		StartCoroutine(PostaviLazne());
		
		
	
		
		
	}
	
	
	
	/// <summary>
	/// Runs the opening countdown on all four displays. It waits 1 s, starts the sound and
	/// animations, shows 2, 1 and 0 about a second apart, and hides the countdown 0.8 s later,
	/// about 4.7 s in all. HocuDalje and poceo are set only at the end, so until then no round
	/// starts and Escape leaves to scene 0.
	/// </summary>
	private IEnumerator Odbrojavanje(){
		
		yield return new WaitForSeconds(1f);
		
		odbrojavanjeSound.Play();
		
		BrojiAnimator.animation.Play("Odbrojavanje");
		BrojiAnimator2.animation.Play("Odbrojavanje");
		BrojiAnimator3.animation.Play("Odbrojavanje");
		BrojiAnimator4.animation.Play("Odbrojavanje");
		
		
		yield return new WaitForSeconds(1f);
		
		TekstBrojDole.text = "2";
		TekstBrojGore.text = "2";
		TekstBrojGoreDesno.text = "2";
		TekstBrojDoleDesno.text = "2";
		
		
		yield return new WaitForSeconds(0.95f);
		
		TekstBrojDole.text = "1";
		TekstBrojGore.text = "1";
		TekstBrojGoreDesno.text = "1";
		TekstBrojDoleDesno.text = "1";
		
		
		yield return new WaitForSeconds(0.95f);
		
		TekstBrojDole.text = "0";
		TekstBrojGore.text = "0";
		TekstBrojGoreDesno.text = "0";
		TekstBrojDoleDesno.text = "0";
		
		
		yield return new WaitForSeconds(0.8f);
		
		OdbrojavanjeCelo.SetActive(false);
		
		
		HocuDalje = true;
		
		poceo = true;
	}
	
	
	
	/// <summary>
	/// Resets player p's cube material to white after 0.3 s, with p numbered as the kockica fields,
	/// 1 to 4. A miss's red is cleared this way, while a hit's green stays until the hit animation
	/// finishes in Update.
	/// </summary>
	private IEnumerator VratiBoju(int p){
		
		yield return new WaitForSeconds(0.3f);
		
		switch(p){
			
		case 1:
			
			kockica1.color = Color.white;
			
			break;
			
		case 2:
			
			kockica2.color = Color.white;
			
			break;
			
		case 3:
			
			kockica3.color = Color.white;
			
			break;
			
		case 4:
			
			kockica4.color = Color.white;
			
			break;
			
		}
		
	}
	
	
		
	
	
	
	void Update () {
		
		
		
		// Both flags are cleared before PostaviVocke starts, so each ready state starts exactly
		// one round.
		if(namestioPomocne && HocuDalje){
			
			namestioPomocne = false;
			
			HocuDalje = false;
			
			StartCoroutine(PostaviVocke());
			
		}
		
		
		// Escape resumes when paused and pauses when in play. Time scale 0 freezes WaitForSeconds
		// in the coroutines but not Update itself.
		if(Input.GetKeyUp(KeyCode.Escape)){
			
			
			if(pauza){// Kad smo u pauzi
				
				pauza = false;
				
				PauzaDole.SetActive(false);
				PauzaDugme.SetActive(true);
				
				PauzaDugme.SetActive(true);
				
				Time.timeScale = 1f;

				
				
			}
			
			else if(poceo){// Smo u igri
				
				pauza = true;
				Time.timeScale = 0f;
				
				PauzaDugme.SetActive(false);
				
				PauzaDugme.SetActive(false);
				PauzaDole.SetActive(true);

				
				
			}
			
			else{
				
				// When neither paused nor in play (before the countdown ends, or after a win),
				// Escape returns to scene 0.
				Application.LoadLevel(0);
				
				
			}
			
		}
		

		// Hit animation. It runs every frame until the real pieces reach the corner stored in
		// Pozicija.
		if(PogodioDole || PogodioGore || PogodioDoleDesno || PogodioGoreDesno){
			
			
			// The Lerp moves by a fixed fraction per frame, not scaled by time. With brzinaPogodio
			// 0.2, each frame covers 20% of the remaining gap, so a 10-unit gap becomes 10*0.8^n
			// and falls under 0.01 after 31 frames.
			PraviDole.transform.position = Vector3.Lerp(PraviDole.transform.position, Pozicija, brzinaPogodio);
			PraviGore.transform.position = Vector3.Lerp(PraviGore.transform.position, Pozicija, brzinaPogodio);
			PraviDoleDesno.transform.position = Vector3.Lerp(PraviDoleDesno.transform.position, Pozicija, brzinaPogodio);
			PraviGoreDesno.transform.position = Vector3.Lerp(PraviGoreDesno.transform.position, Pozicija, brzinaPogodio);
			
			PraviDole.transform.localScale = Vector3.Lerp(PraviDole.transform.localScale, Scale, scalePogodio);
			PraviGore.transform.localScale = Vector3.Lerp(PraviGore.transform.localScale, Scale, scalePogodio);
			PraviDoleDesno.transform.localScale = Vector3.Lerp(PraviDoleDesno.transform.localScale, Scale, scalePogodio);
			PraviGoreDesno.transform.localScale = Vector3.Lerp(PraviGoreDesno.transform.localScale, Scale, scalePogodio);
			
			
			if(PogodioDole){
				
				
				// Bottom scorers turn the pieces toward PauzaDole's rotation, and top scorers
				// toward PauzaGore's.
				PraviDole.transform.rotation = Quaternion.Lerp(PraviDole.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				PraviGore.transform.rotation = Quaternion.Lerp(PraviGore.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				PraviDoleDesno.transform.rotation = Quaternion.Lerp(PraviDoleDesno.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				PraviGoreDesno.transform.rotation = Quaternion.Lerp(PraviGoreDesno.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				
				
			}
			
			else if(PogodioGore){
				
				
				PraviDole.transform.rotation = Quaternion.Lerp(PraviDole.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				PraviGore.transform.rotation = Quaternion.Lerp(PraviGore.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				PraviDoleDesno.transform.rotation = Quaternion.Lerp(PraviDoleDesno.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				PraviGoreDesno.transform.rotation = Quaternion.Lerp(PraviGoreDesno.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				
			}
			
			else if(PogodioGoreDesno){
				
				
				PraviDole.transform.rotation = Quaternion.Lerp(PraviDole.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				PraviGore.transform.rotation = Quaternion.Lerp(PraviGore.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				PraviDoleDesno.transform.rotation = Quaternion.Lerp(PraviDoleDesno.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				PraviGoreDesno.transform.rotation = Quaternion.Lerp(PraviGoreDesno.transform.rotation, PauzaGore.transform.rotation, rotacijaPogodio);
				
			}
			
			else if(PogodioDoleDesno){
				
				
				PraviDole.transform.rotation = Quaternion.Lerp(PraviDole.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				PraviGore.transform.rotation = Quaternion.Lerp(PraviGore.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				PraviDoleDesno.transform.rotation = Quaternion.Lerp(PraviDoleDesno.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				PraviGoreDesno.transform.rotation = Quaternion.Lerp(PraviGoreDesno.transform.rotation, PauzaDole.transform.rotation, rotacijaPogodio);
				
				
			}
			
			
			// Only PraviGore's height is tested; all four pieces share the same target and factor,
			// so they arrive together.
			if(Mathf.Abs(PraviGore.transform.position.y - Pozicija.y) < 0.01f){
				
				PogodioDole = false;
				PogodioGore = false;
				PogodioDoleDesno = false;
				PogodioGoreDesno = false;
				
				
				// Clears the hit's green on every cube before the next round.
				kockica1.color = Color.white;
				kockica2.color = Color.white;
				kockica3.color = Color.white;
				kockica4.color = Color.white;
				
				
				
				
				// Winners are checked in the fixed order Dole, Gore, DoleDesno, GoreDesno, and
				// only one win coroutine starts. Without a winner, HocuDalje lets the next round
				// begin once its layout is ready.
				if(brojPoenaDole >= 10){
					
					StartCoroutine(PobedioDole());
					
				}
				
				else if(brojPoenaGore >= 10){
					
					StartCoroutine(PobedioGore());
					
				}
				
				else if(brojPoenaDoleDesno >= 10){
					
					StartCoroutine(PobedioDoleDesno());
					
				}
				
				else if(brojPoenaGoreDesno >= 10){
					
					StartCoroutine(PobedioGoreDesno());
					
				}
				
				else HocuDalje = true;
				
			}
			

	}
		
	
		
		// Hits are decided on touch begin. Misses and buttons are decided on touch end, and only
		// if the same object is under the finger at both times.
		for(int i = 0; i < Input.touchCount; i++){
			
			
			
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				
				
				// Stored per touch index so that the end-of-touch check can compare against it.
				rez[i] = RaycastFunct(Input.touches[i].position);
				
				// Buttons are recognised by "Dugme" in their name and found again with
				// GameObject.Find, which returns the first active object with that name.
				if(rez[i].Contains("Dugme")){
					
					AnimateButton2(GameObject.Find(rez[i]), 1);
					
				}
				
				// Only the first hit of a round counts: pogodioNeko is set here and cleared by
				// PostaviVocke when the next round's pieces are shown.
				if(rez[i] == "PraviDole" && pogodioNeko == false){
					
					pogodioNeko = true;
					
					PogodioZvuk.Play();
					
					brojPoenaDole ++;
					
					ScoreDole.text = brojPoenaDole.ToString();
					
					kockica3.color = Color.green;
					
					ParDole.Emit(20);
					
					AnimacijaDole();
				}
				
				
				else if(rez[i] == "PraviDoleDesno" && pogodioNeko == false){
					
					pogodioNeko = true;
					
					PogodioZvuk.Play();
					
					brojPoenaDoleDesno ++;
					
					ScoreDoleDesno.text = brojPoenaDoleDesno.ToString();
					
					kockica1.color = Color.green;
					
					ParDole.Emit(20);
					
					AnimacijaDoleDesno();
				}
				
				else if(rez[i] == "PraviGore" && pogodioNeko == false){
					
					pogodioNeko = true;
					
					PogodioZvuk.Play();
					
					brojPoenaGore ++;
					
					ScoreGore.text = brojPoenaGore.ToString();
					
					kockica4.color = Color.green;
					ParGore.Emit(20);
					
					AnimacijaGore();
					
				}
				

				else if(rez[i] == "PraviGoreDesno" && pogodioNeko == false){
					
					pogodioNeko = true;
					
					PogodioZvuk.Play();
					
					brojPoenaGoreDesno ++;
					
					ScoreGoreDesno.text = brojPoenaGoreDesno.ToString();
					
					kockica2.color = Color.green;
					
					ParGore.Emit(20);
					
					AnimacijaGoreDesno();
				}
				
				
			}
			
			// Releases a pressed button's look, then re-raycasts to check that the touch ended on
			// the object it began on.
			if(Input.GetTouch(i).phase == TouchPhase.Ended){
				if(rez[i] != string.Empty){
					
				if(rez[i].Contains("Dugme")){
						
						AnimateButton2(GameObject.Find(rez[i]), 2);
						
					}
					
					rez2[i] = RaycastFunct(Input.touches[i].position);
					
					
					// A drag that ends on a different object triggers nothing, neither a penalty
					// nor a button.
					if(rez[i] == rez2[i]){
					
					
					
					// Promasio
					
					
					if(rez2[i].Contains("LazniDole") && pogodioNeko == false){
						
						
						PromashioZvuk.Play();
						
						
						// Fake pieces are not tied to a player, so the screen half of the touch
						// decides who is penalised. The left half costs Dole or Gore a point, and
						// the right half costs DoleDesno or GoreDesno.
						if(Input.touches[i].position.x < Screen.width/2){
							
							
							if(brojPoenaDole > 0)brojPoenaDole --;
							
							ScoreDole.text = brojPoenaDole.ToString();
							
							kockica3.color = Color.red;
							
							StartCoroutine(VratiBoju(3));

							
							
						}
						
						
						else{
							
							if(brojPoenaDoleDesno > 0)brojPoenaDoleDesno --;
							
							ScoreDoleDesno.text = brojPoenaDoleDesno.ToString();
							
							kockica1.color = Color.red;
							
							StartCoroutine(VratiBoju(1));
							
							
						}
						
						
						
						
						
					}
					

					else if(rez2[i].Contains("LazniGore") && pogodioNeko == false){
						
						PromashioZvuk.Play();
						
						
						if(Input.touches[i].position.x < Screen.width/2){
							
							if(brojPoenaGore > 0)brojPoenaGore --;
							
							ScoreGore.text = brojPoenaGore.ToString();
							
							kockica4.color = Color.red;
							
							StartCoroutine(VratiBoju(4));

							
						}
						
						
						else{
							
							if(brojPoenaGoreDesno > 0)brojPoenaGoreDesno --;
							
							ScoreGoreDesno.text = brojPoenaGoreDesno.ToString();
							
							kockica2.color = Color.red;
							
							StartCoroutine(VratiBoju(2));
							
						}
						
					}
					
					
					else if(rez2[i].Contains("DugmeRestart")){
						
						// Time scale is global and survives a scene load, so it is reset before
						// restarting from the paused menu.
						Time.timeScale = 1f;
						Application.LoadLevel(Application.loadedLevel);
						
					}
					
					
					else if(rez2[i].Contains("DugmeMenu")){
						
						Time.timeScale = 1f;
						Application.LoadLevel(0);
						
					}
					
					
					else if(rez2[i] == "Pauza" && poceo){
						
						// Pauses the same way as Escape, but leaves PauzaDugme as it is.
						pauza = true;
						Time.timeScale = 0f;
						PauzaDole.SetActive(true);
						
					}
					
					else if(rez2[i].Contains("DugmeContinue")){
						
						// Undoes either kind of pause and brings back the pause button.
						PauzaDole.SetActive(false);
						PauzaDugme.SetActive(true);
						
						Time.timeScale = 1f;
						pauza = false;
						
						
					}

					
				}
			
			
				}
			}
			
			
		}
	}
	
	
	/// <summary>
	/// Starts the hit animation toward the bottom-left corner (-4.5, -9, -4); Update does the
	/// movement and ends it. All piece clips are stopped first.
	/// </summary>
	private void AnimacijaDole (){
		
		Pozicija = new Vector3(-4.5f, -9, -4);
		
		PogodioDole = true;
		
		ZaustaviAnimacije();
		
		
		
	}
	
	
	
	/// <summary>
	/// Same as AnimacijaDole, but toward the bottom-right corner (4.5, -9, -4).
	/// </summary>
	private void AnimacijaDoleDesno (){
		
		Pozicija = new Vector3(4.5f, -9, -4);
		
		PogodioDoleDesno = true;
		
		ZaustaviAnimacije();
		
		
		
	}
	
	
	
	/// <summary>
	/// Same as AnimacijaDole, but toward the top-left corner (-4.5, 9, -4).
	/// </summary>
	private void AnimacijaGore (){
		
		Pozicija = new Vector3(-4.5f, 9, -4);
		
		PogodioGore = true;
		
		ZaustaviAnimacije();
		
		
		
	}
	
	
	/// <summary>
	/// Same as AnimacijaDole, but toward the top-right corner (4.5, 9, -4).
	/// </summary>
	private void AnimacijaGoreDesno (){
		
		Pozicija = new Vector3(4.5f, 9, -4);
		
		PogodioGoreDesno = true;
		
		ZaustaviAnimacije();
		
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Ends the match for Dole. Clearing poceo makes Escape leave to scene 0, and the pieces and
	/// pause button are hidden. After the 4 s win display, ZadnjiDole is shown and, one frame
	/// later, DrugeReklame is called. The other three Pobedio methods follow the same steps with
	/// their own objects and also show ZadnjiDole.
	/// </summary>
	private IEnumerator PobedioDole(){
		
		poceo = false;
		
		
		PauzaDugme.SetActive(false);
		Delovi.SetActive(false);
		WinerDole.animation.Play("YouWin");
		
		ParticleDoleFireworks.SetActive(true);
		
		WinerZvuk.Play();
		
		yield return new WaitForSeconds(4f);
		
		
		WinerDole.SetActive(false);
		ZadnjiDole.SetActive(true);
		
		
		yield return null;
		
		
		StartCoroutine(DrugeReklame());
		
	}
	
	
	private IEnumerator PobedioDoleDesno(){
		
		
		
		poceo = false;
		
		
		PauzaDugme.SetActive(false);
		Delovi.SetActive(false);
		WinerDoleDesno.animation.Play("YouWin");
		
		ParticleDoleDesnoFireworks.SetActive(true);

		
		WinerZvuk.Play();
		
		yield return new WaitForSeconds(4f);
		
		
		WinerDoleDesno.SetActive(false);
		ZadnjiDole.SetActive(true);
		
		
		yield return null;
		
		
		StartCoroutine(DrugeReklame());
		
	}
	
	
	private IEnumerator PobedioGore(){
		
		
		
		poceo = false;
		
		
		PauzaDugme.SetActive(false);
		Delovi.SetActive(false);
		WinerGore.animation.Play("YouWin");
		
		ParticleGoreFireworks.SetActive(true);
		
		WinerZvuk.Play();
		
		yield return new WaitForSeconds(4f);
		
		
		WinerGore.SetActive(false);
		ZadnjiDole.SetActive(true);
		
		
		yield return null;
		
		
		StartCoroutine(DrugeReklame());
		
		
	}
	
	
	
	private IEnumerator PobedioGoreDesno(){
		
		
		poceo = false;
		
		
		PauzaDugme.SetActive(false);
		Delovi.SetActive(false);
		WinerGoreDesno.animation.Play("YouWin");
		
		WinerZvuk.Play();
		
		ParticleGoreDesnoFireworks.SetActive(true);
		
		yield return new WaitForSeconds(4f);
		
		
		WinerGoreDesno.SetActive(false);
		ZadnjiDole.SetActive(true);
		
		
		yield return null;
		
		
		StartCoroutine(DrugeReklame());
		
		
	}
	
	
	
	
	
	/// <summary>
	/// Builds the round that PostaviLazne prepared. It retextures and moves the pieces onto the
	/// placed helpers, shows a number of them that depends on the total score, starts a random
	/// animation mode, opens scoring and starts searching the next layout.
	/// </summary>
	private IEnumerator PostaviVocke(){
		
		// All 14 pieces are activated but hidden, so the visible set can be chosen after they are
		// retextured and moved.
		for(int i = 0; i < (14); i++){
			
			SviDelovi[i].renderer.enabled = false;
			SviDelovi[i].SetActive(true);
			
		}
		
		// Must run before PostaviTeksture3, which draws from lista.
		NapuniListu();
		
		
		// Difficulty follows the leading score: any score above 8 gives case 0, above 6 gives case
		// 1, above 4 gives case 2, and otherwise case 3. For example, scores 5, 2, 0 and 7 give
		// case 1.
		if(brojPoenaGore > 8 || brojPoenaDole > 8 || brojPoenaDoleDesno > 8 || brojPoenaGoreDesno > 8){
			
			PostaviTeksture3(0);
			
		}
		
		else if(brojPoenaGore > 6 || brojPoenaDole > 6 || brojPoenaDoleDesno > 6 || brojPoenaGoreDesno > 6){
			
			PostaviTeksture3(1); 
			
		}
		
		else if(brojPoenaGore > 4 || brojPoenaDole > 4 || brojPoenaDoleDesno > 4 || brojPoenaGoreDesno > 4){
			
			PostaviTeksture3(2); 
			
		}
		
		else {

			PostaviTeksture3(3); 
		}
		
		
		// Namestamo delove 
		
		for(int q = 0; q < 14; q++){
			
			// Each piece takes the transform of the matching helper placed by PostaviLazne, pulled
			// forward to z = -3.
			SviDelovi[q].transform.position = new Vector3(SviDeloviNovi[q].transform.position.x, SviDeloviNovi[q].transform.position.y, -3);
			SviDelovi[q].transform.rotation = SviDeloviNovi[q].transform.rotation;
			SviDelovi[q].transform.localScale = SviDeloviNovi[q].transform.localScale;
			
		}
		
		
		
		
		// The number of pieces shown grows with the total of all scores. A total under 3 shows
		// indices 0 to 7 and deactivates the rest, under 6 shows 0 to 9, and from 6 up all 14 are
		// shown. For example, scores 1, 2, 0 and 1 total 4, so pieces 10 to 13 are deactivated.
		if(brojPoenaDole + brojPoenaGore + brojPoenaGoreDesno + brojPoenaDoleDesno < 3){
			
			for(int i = 0; i < 14; i++){
				
				if(i < 8){
					
					SviDelovi[i].renderer.enabled = true;
					
				}
				
				else {
					
					SviDelovi[i].SetActive(false);
					
				}
				
			}
			
			
		}
		
		else if(brojPoenaDole + brojPoenaGore + brojPoenaGoreDesno + brojPoenaDoleDesno < 6){
			
			for(int i = 0; i < 14; i++){
				
				if(i < 10){
					
					SviDelovi[i].renderer.enabled = true;
					
				}
				
				else {
					
					SviDelovi[i].SetActive(false);

				}
				
			}
			
			
		}
		
		else if(brojPoenaDole + brojPoenaGore + brojPoenaGoreDesno + brojPoenaDoleDesno < 8){
			
			for(int i = 0; i < 14; i++){
				
				if(i < 14){
					
					SviDelovi[i].renderer.enabled = true;
					
				}
				
				else {
					
					SviDelovi[i].SetActive(false);
					
				}
			}
			
			
		}
		
		else {
			
			for(int i = 0; i < 14; i++){
				
				SviDelovi[i].renderer.enabled = true;

			}
			
			
		}
		
		
		
		
		// Random.Range with ints excludes the upper bound, so the mode is 0 to 12; modes 0 and 12
		// animate nothing.
		PustiAnimacije(Random.Range(0,13));
	
		
		
		pogodioNeko = false;
		
		
		
		// The next layout is searched while this round is played, and it sets namestioPomocne when
		// done.
		StartCoroutine(PostaviLazne());
		
		
		yield return null;
		
		
	}
	
	/// <summary>
	/// Places the helper objects for the next round: the four real targets first, then the fakes.
	/// Each placement is awaited in turn, so later ones are tested against the spots already taken.
	/// A coin flip picks which scan each slot uses, mixing searches from the screen edges and from
	/// the centre line.
	/// </summary>
	private IEnumerator PostaviLazne(){
		
		
		// Cleared first so Update cannot start a round on a half-placed layout.
		namestioPomocne = false;
		
		
		//Stavljamo stvari u dzabe
		
		for(int i = 0; i < 14; i++){
			
			// Parks every helper at pomeriUDjavola before new spots are chosen.
			SviDeloviNovi[i].transform.position = pomeriUDjavola;
			
		}
		
		
		
		
		
		
		// Scatters the invisible objects over the same area that the searches below cover.
		PoredjajNevidljive();
		
		
		// Below 50 of 0 to 99, about half the time, the left-top real target starts its scan from
		// the left edge; otherwise the scan patterns are swapped.
		int p = Random.Range(0, 100);
		
		if(p < 50){
		
		
		// levo 1, desno 2	
			
		yield return StartCoroutine(NamestiDeoLevo1(PraviGorePom, true, 1));
		yield return StartCoroutine(NamestiDeoLevo2(PraviDolePom, false, 1));

			
		// In Treca mode, the top-right real piece is deactivated instead of placed.
		if(!Treca)yield return StartCoroutine(NamestiDeoDesno1(PraviGoreDesnoPom, true, 1));
		else PraviGoreDesno.SetActive(false);
		yield return StartCoroutine(NamestiDeoDesno2(PraviDoleDesnoPom, false, 1));
			
			
		yield return StartCoroutine(NamestiDeoLevo1(LazniGore[0], true, 1));
		yield return StartCoroutine(NamestiDeoLevo2(LazniDole[0], false, 1));
			
			
		if(!Treca)yield return StartCoroutine(NamestiDeoDesno1(LazniGore[1], true, 1));
		else LazniGore[1].SetActive(false);
		yield return StartCoroutine(NamestiDeoDesno2(LazniDole[1], false, 1));
		
		yield return StartCoroutine(NamestiDeoLevo2(LazniGore[2], true, 1));
		yield return StartCoroutine(NamestiDeoLevo1(LazniDole[2], false, 1));
			
		if(!Treca)yield return StartCoroutine(NamestiDeoDesno2(LazniGore[3], true, 1));
		else LazniGore[3].SetActive(false);
		yield return StartCoroutine(NamestiDeoDesno1(LazniDole[3], false, 1));
		
			
		yield return StartCoroutine(NamestiDeoLevo1(LazniGore[4], true, 1));
		yield return StartCoroutine(NamestiDeoDesno2(LazniDole[4], false, 1));
		
			
			
			
		}
		
		
		else {
			
			
			// levo 2, desno 1	
			
		yield return StartCoroutine(NamestiDeoLevo2(PraviGorePom, true, 1));
		yield return StartCoroutine(NamestiDeoLevo1(PraviDolePom, false, 1));
			
		if(!Treca)yield return StartCoroutine(NamestiDeoDesno2(PraviGoreDesnoPom, true, 1));
			else PraviGoreDesno.SetActive(false);
		yield return StartCoroutine(NamestiDeoDesno1(PraviDoleDesnoPom, false, 1));
			
			
		yield return StartCoroutine(NamestiDeoLevo2(LazniGore[0], true, 1));
		yield return StartCoroutine(NamestiDeoLevo1(LazniDole[0], false, 1));
			
			
		if(!Treca)yield return StartCoroutine(NamestiDeoDesno2(LazniGore[1], true, 1));
			else LazniGore[1].SetActive(false);
		yield return StartCoroutine(NamestiDeoDesno1(LazniDole[1], false, 1));
			
			
		yield return StartCoroutine(NamestiDeoLevo1(LazniGore[2], true, 1));
		yield return StartCoroutine(NamestiDeoLevo2(LazniDole[2], false, 1));
			
		if(!Treca)yield return StartCoroutine(NamestiDeoDesno1(LazniGore[3], true, 1));
			else LazniGore[3].SetActive(false);
		yield return StartCoroutine(NamestiDeoDesno2(LazniDole[3], false, 1));
			
			
		yield return StartCoroutine(NamestiDeoLevo2(LazniGore[4], true, 1));
		yield return StartCoroutine(NamestiDeoDesno1(LazniDole[4], false, 1));
			
			
			
			
		}
		
		
		
		
		// Signals Update that the next layout is ready.
		namestioPomocne = true;
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Starts spin clips on a few fixed pieces chosen by mod. Speeds are random and may be
	/// negative, which plays a clip backwards, and wrap modes vary between Loop, PingPong and Once.
	/// </summary>
	private void PustiAnimacije(int mod){
		
		
		switch(mod){
			
		case 0:
			
			break;
			
		case 1:
			
			SviDelovi[2].animation["rotacija2"].wrapMode = WrapMode.Loop;
			SviDelovi[2].animation["rotacija2"].speed = Random.Range(-1f,1f);
			SviDelovi[2].animation.Play("rotacija2");

			SviDelovi[3].animation["rotacija"].wrapMode = WrapMode.PingPong;
			SviDelovi[3].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[3].animation.Play("rotacija");
			
			
			break;
			
			
		case 2:
			
			SviDelovi[4].animation["rotacija"].wrapMode = WrapMode.Loop;
			SviDelovi[4].animation["rotacija"].speed = Random.Range(-1f,1.4f);
			SviDelovi[4].animation.Play("rotacija");

			
			SviDelovi[5].animation["rotacija"].wrapMode = WrapMode.Once;
			SviDelovi[5].animation["rotacija"].speed = Random.Range(-1f,1.4f);
			SviDelovi[5].animation.Play("rotacija");
			
			
			break;
			
			
		case 3:
			
			
			SviDelovi[0].animation["rotacija2"].wrapMode = WrapMode.Loop;
			SviDelovi[0].animation["rotacija2"].speed = Random.Range(-1f,1f);
			SviDelovi[0].animation.Play("rotacija2");

			
			SviDelovi[4].animation["rotacija"].wrapMode = WrapMode.PingPong;
			SviDelovi[4].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[4].animation.Play("rotacija");
			
			
			break;
			
		case 4:
			
			
			
			SviDelovi[1].animation["rotacija"].wrapMode = WrapMode.Loop;
			SviDelovi[1].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[1].animation.Play("rotacija");

			
			SviDelovi[5].animation["rotacija"].wrapMode = WrapMode.PingPong;
			SviDelovi[5].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[5].animation.Play("rotacija");
			
			
			break;
			
		case 5:
			
			
			
			SviDelovi[0].animation["rotacija2"].wrapMode = WrapMode.Loop;
			// Int and float arguments resolve to the float overload, so the speed falls between 1
			// and 1.4.
			SviDelovi[0].animation["rotacija2"].speed = Random.Range(1, 1.4f);
			SviDelovi[0].animation.Play("rotacija2");
			
			SviDelovi[1].animation["rotacija"].wrapMode = WrapMode.PingPong;
			SviDelovi[1].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[1].animation.Play("rotacija");
			
			break;
			
		case 6:
			
			
			
			SviDelovi[0].animation["rotacija"].wrapMode = WrapMode.Loop;
			SviDelovi[0].animation["rotacija"].speed = Random.Range(1f,1.4f);
			SviDelovi[0].animation.Play("rotacija");
			
			
			SviDelovi[4].animation["rotacija"].wrapMode = WrapMode.PingPong;
			SviDelovi[4].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[4].animation.Play("rotacija");
			
			SviDelovi[5].animation["rotacija"].wrapMode = WrapMode.PingPong;
			SviDelovi[5].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[5].animation.Play("rotacija");
			
			
			
			break;
			
		case 7:
			
		
			SviDelovi[1].animation["rotacija"].wrapMode = WrapMode.Loop;
			SviDelovi[1].animation["rotacija"].speed = Random.Range(1f,1.4f);
			SviDelovi[1].animation.Play("rotacija");
			
			
			SviDelovi[4].animation["rotacija"].wrapMode = WrapMode.Once;
			SviDelovi[4].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[4].animation.Play("rotacija");
			
			SviDelovi[5].animation["rotacija"].wrapMode = WrapMode.Loop;
			SviDelovi[5].animation["rotacija"].speed = Random.Range(-1f,1f);
			SviDelovi[5].animation.Play("rotacija");
			
			
			break;
			
		case 8:
				
				
			SviDelovi[7].animation["rotacija"].wrapMode = WrapMode.Loop;
			SviDelovi[7].animation["rotacija"].speed = Random.Range(1f,1.4f);
			SviDelovi[7].animation.Play("rotacija");
			
			break;
			
		case 9: 
			
			SviDelovi[8].animation["rotacija2"].wrapMode = WrapMode.Loop;
			SviDelovi[8].animation["rotacija2"].speed = Random.Range(1f,1.4f);
			SviDelovi[8].animation.Play("rotacija2");
			
			break;
			
		case 10:
			
			SviDelovi[9].animation["rotacija"].wrapMode = WrapMode.Loop;
			SviDelovi[9].animation["rotacija"].speed = Random.Range(1f,1.4f);
			SviDelovi[9].animation.Play("rotacija");
			
			break;
			
		case 11:
			
			
			SviDelovi[10].animation["rotacija2"].wrapMode = WrapMode.Loop;
			SviDelovi[10].animation["rotacija2"].speed = Random.Range(1f,1.4f);
			SviDelovi[10].animation.Play("rotacija2");
			
			
			break;
			
		case 12:
			
			break;
			
			
			
			
		}
		
		
		
	}
	
	
	/// <summary>
	/// Stops every clip on all 14 pieces; called when a hit starts the move to the scorer's corner.
	/// </summary>
	private void ZaustaviAnimacije(){
		
		for(int i = 0; i < 14; i++){
			
			
			SviDelovi[i].animation.Stop();
			
		}
		
	}
	
	
	/// <summary>
	/// Refills the cell pool with 0 to 155 (13 rows by 12 columns) once fewer than 40 remain. The
	/// pool starts empty, so the first round fills it. One cell is drawn per round, so 117 rounds
	/// pass between refills (156 down to 39) without repeating an active cell.
	/// </summary>
	private void NapuniListu(){
		
		

	int redova = 13;
		
	int kolona = 12;
		
		
		
		if(lista.Count < 40){
			
			
			lista.RemoveRange(0, lista.Count);
			
			
			for(int i = 0; i < kolona*redova; i++){
				lista.Add(i);
			}

			
			
		}
		
		
		
	}
	
	/// <summary>
	/// Loads the Resources texture at the path "row/column" and puts it on Materiali[materijal].
	/// For example, red 2 and kolona 5 load "2/5".
	/// </summary>
	private void PostaviNaMaterijal(int red, int kolona, int materijal){
		

		
		texture[materijal] = Resources.Load(red.ToString() + "/" + kolona.ToString()) as Texture;
		Materiali[materijal].mainTexture = texture[materijal];
		
	}
	
	

/// <summary>
/// Draws one unused cell from lista as the active cell and fills materials 0 to 10 with textures
/// from the grid, choosing the pattern by slucaj.
/// </summary>
private void PostaviTeksture3(int slucaj){


	int ActiveRed;
		
	int ActiveKolona;
		
				
		// Starting column 0 to 10, used only by cases 0 and 1.
		int pocetak = Random.Range(0,11);
		
		int IndeksLC = Random.Range(0, lista.Count);
		
		int IndeksPixela = (int)lista[IndeksLC];
		
		lista.RemoveAt(IndeksLC);
		
		
		// Turns the index into a grid cell: 29 gives row 2, column 5.
		ActiveRed = IndeksPixela/12;
		ActiveKolona = IndeksPixela%12;
		
		if(slucaj == 0){
			
			// Eleven consecutive columns of the active row, wrapping past 11, go to materials 0 to
			// 10. For example, pocetak 3 gives columns 3 to 11, then 0 and 1. ActiveKolona is not
			// used here.
			for(int i = pocetak; i < pocetak + 11; i++){
				
				PostaviNaMaterijal(ActiveRed, i%12, i - pocetak);
				
			}
			
			
		}
		
		
		else if(slucaj == 1){
			
			for(int i = pocetak; i < pocetak + 11; i++){

				// The same cells in reverse order: column pocetak goes to material 10.
				PostaviNaMaterijal(ActiveRed, i%12, 10 - (i - pocetak));
				
			}
			
			
		}
		


		else if(slucaj == 2){
			
			// Plus svojstva
			
			PostaviNaMaterijal(ActiveRed, ActiveKolona, 10);
			
			
			// Row offsets p1 (1 to 6) and p2 (7 to 12) are distinct and nonzero mod 13. Column
			// offsets p3 to p6 fall in the disjoint ranges 1–3, 4–5, 6–8 and 9–11. So materials 0
			// to 9 get ten cells that differ from each other and from the active cell in material
			// 10, spread over the active row and two other rows.
			int p1 = Random.Range(1,7);
			int p2 = Random.Range(7,13);
			
			int p3 = Random.Range(1,4);
			int p4 = Random.Range(4,6);
			int p5 = Random.Range(6,9);
			int p6 = Random.Range(9,12);
			
			
			
			PostaviNaMaterijal(ActiveRed, (ActiveKolona + p3)%12,0);
			PostaviNaMaterijal(ActiveRed, (ActiveKolona + p4)%12,1);
			
			PostaviNaMaterijal((ActiveRed + p1)%13, ActiveKolona, 2);
			
			PostaviNaMaterijal((ActiveRed + p2)%13, (ActiveKolona + p3)%12, 3);
			PostaviNaMaterijal((ActiveRed + p2)%13, (ActiveKolona + p5)%12, 4);
			
			PostaviNaMaterijal(ActiveRed, (ActiveKolona + p5)%12, 5);
			PostaviNaMaterijal(ActiveRed, (ActiveKolona + p6)%12, 6);
			
			
			PostaviNaMaterijal((ActiveRed + p2)%13, (ActiveKolona), 7);
			
			
			PostaviNaMaterijal((ActiveRed + p1)%13, (ActiveKolona + p4)%12, 8);
			PostaviNaMaterijal((ActiveRed + p1)%13, (ActiveKolona + p6)%12, 9);
			
			
			
			
			
			
		}
		
		else if(slucaj == 3){
			
			// X svojstva
			
			
			int p1 = Random.Range(1,4);
			int p2 = Random.Range(4,7);
			int p3 = Random.Range(7,10);
			int p4 = Random.Range(10,13);
			
			int p5 = Random.Range(1,6);
			int p6 = Random.Range(6,12);
			int p7 = Random.Range(1,12);
			
			// Row offsets p1 to p4 come from disjoint ranges within 1 to 12, p5 and p6 differ, and
			// p7 (1 to 11) is never 0 mod 12. So all eleven cells differ: two more sit in the
			// active row, and each of four other rows gets one cell at the active column and one
			// at column + p7.
			PostaviNaMaterijal(ActiveRed, ActiveKolona, 10);
			
			
			PostaviNaMaterijal(ActiveRed, (ActiveKolona + p5)%12, 0);
			
			
			PostaviNaMaterijal((ActiveRed + p1)%13, (ActiveKolona), 1);

			PostaviNaMaterijal((ActiveRed + p2)%13, (ActiveKolona + p7)%12, 2);
			
			PostaviNaMaterijal((ActiveRed + p3)%13, (ActiveKolona), 3);

			PostaviNaMaterijal((ActiveRed + p4)%13, (ActiveKolona + p7)%12, 4);
			
			PostaviNaMaterijal((ActiveRed), (ActiveKolona + p6)%12, 5);
			
			PostaviNaMaterijal((ActiveRed + p1)%13, (ActiveKolona + p7)%12, 6);
			
			PostaviNaMaterijal((ActiveRed + p2)%13, (ActiveKolona), 7);
			
			PostaviNaMaterijal((ActiveRed + p3)%13, (ActiveKolona + p7)%12, 8);
			
			
			PostaviNaMaterijal((ActiveRed + p4)%13, (ActiveKolona), 9);
			

			
			
			
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Scatters the children of NevidljiviGore over the top half (y from 0 to 12.7) and those of
	/// NevidljiviDole over the bottom half (y from -12.7 to 0), across the full screen width.
	/// </summary>
	private void PoredjajNevidljive(){
		
		
		for(int i = 0; i < NevidljiviGore.transform.childCount; i++){
			
			NevidljiviGore.transform.GetChild(i).transform.position = new Vector3(Random.Range(-sirina/2,sirina/2), Random.Range(0, 12.7f), 0);
			
		}
		

		
		for(int i = 0; i < NevidljiviDole.transform.childCount; i++){
			
			NevidljiviDole.transform.GetChild(i).transform.position = new Vector3(Random.Range(-sirina/2,sirina/2), Random.Range(-12.7f, 0), 0);
			
		}
	
	
	
	
	
		
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Searches the left half for a free spot for pom, scanning columns from the left edge toward x
	/// = 0. Each column takes 20 steps of 0.635, covering the 12.7 half-height, and 20 columns of
	/// sirina/40 cover half the width. At the first point where Physics.CheckSphere finds no
	/// collider within radius, pom is moved there, scaled to radius and given an extra random z
	/// rotation. If all 400 points are taken, it retries with a new direction.
	/// </summary>
	private IEnumerator NamestiDeoLevo1(GameObject pom, bool gore, int dubina){
		
		
		
		bool smer;
		
		if(Random.Range(0,100) < 50){
			
			smer = true;
			
		}
		
		else {
			
			smer = false;
			
			
		}
		
		float radius;
		
		// Attempts at depths 1 to 3 use a radius from 2.5 to 4; later retries shrink it to 1.8 to
		// 3, so a crowded screen can still fit the piece.
		if(dubina < 4){
			
			radius = Random.Range(2.5f, 4f);
			
			
		}
		
		else {
			
			
			radius = Random.Range(1.8f, 3f);
			
		}
		
		
		bool namesteno = false;
		
		
		
		
		float pozicijaVisina;
		float ofsetVisina = .635f;
		
		
		float pozicijaSirina = levaTacka;
		float ofsetSirina = sirina/40f;
		
		
		
		
		
		
		// The start height is the edge or the middle of the chosen half, depending on the
		// direction. Because the step comes before the test, the start itself is never tested:
		// with gore and smer both true, the tested heights run from 0.635 to 12.7.
		if(gore){
			
			if(smer == true){
				
				pozicijaVisina = 0;
				
				
			}
			
			else{
				
				pozicijaVisina = 12.7f;
			}
			
			
			
			
		}
		
		
		else{
			
			
			if(smer == true){
				
				pozicijaVisina = -12.7f;
				
				
			}
			
			else{
				
				pozicijaVisina = 0;
			}
			

			
			
			
		}
		
		
		
		
		
		
		// Once a spot is found, the remaining iterations do nothing.
		for(int i = 0; i < 20; i++){
			
			for(int j = 0; j < 20; j++){
				
				
				if(namesteno == false){
					
					
					if(smer == true){
						
						pozicijaVisina += ofsetVisina;
						
					}
					
					else {
						
						pozicijaVisina -= ofsetVisina;
						
					}
				
					
					
					namesteno = !Physics.CheckSphere(new Vector3(pozicijaSirina, pozicijaVisina, 0), radius);
					
				if(namesteno){
						
						
						pom.transform.position = new Vector3(pozicijaSirina, pozicijaVisina, 0);
						pom.transform.localScale = new Vector3(radius, radius, 1);
						pom.transform.Rotate(0, 0, Random.Range(0, 359f));
						
						
					}
					
				}
				

				
				
				
			}
			

			
			
			
			// Moves one column right and restarts the height from the same edge.
			if(namesteno == false){
				
				
				pozicijaSirina += ofsetSirina;
				
				
				if(gore){
					
					if(smer == true){
						
						pozicijaVisina = 0;
						
						
					}
					
					else{
						
						pozicijaVisina = 12.7f;
					}
					
					
					
					
				}
				
				
				else{
					
					
					if(smer == true){
						
						pozicijaVisina = -12.7f;
						
						
					}
					
					else{
						
						pozicijaVisina = 0;
					}
					
					
					
					
					
				}
				
			}
			
			
			
			
		}
		
		
		if(namesteno == false){
			
			
			if(gore){
				
				if(smer == true){
					
					pozicijaVisina = 0;
					
					
				}
				
				else{
					
					pozicijaVisina = 12.7f;
				}
				
				
				
				
			}
			
			
			else{
				
				
				if(smer == true){
					
					pozicijaVisina = -12.7f;
					
					
				}
				
				else{
					
					pozicijaVisina = 0;
				}
				
				
				
				
				
			}
			
			
			// The retry is awaited, so PostaviLazne resumes only after the last attempt. Depths 1
			// to 8 give at most eight attempts; if all fail, pom stays where it was.
			if(dubina < 8)yield return StartCoroutine(NamestiDeoLevo1(pom, gore, dubina+1));
			
		}
		
		
		
		
		
		yield return null;
		
	

		
		
	}
	
	
	
	/// <summary>
	/// Same search as NamestiDeoLevo1, but it starts at x = 0 and moves left toward the left edge,
	/// and from depth 4 the radius is 1.8 to 2.5.
	/// </summary>
	private IEnumerator NamestiDeoLevo2(GameObject pom, bool gore, int dubina){
		
		
		
		
		
		bool smer;
		
		if(Random.Range(0,100) < 50){
			
			smer = true;
			
		}
		
		else {
			
			smer = false;
			
			
		}
		
		float radius;
		
		if(dubina < 4){
			
			radius = Random.Range(2.5f, 4f);
			
			
		}
		
		else {
			
			
			radius = Random.Range(1.8f, 2.5f);
			
		}
		
		
		bool namesteno = false;
		
		
		
		
		float pozicijaVisina;
		float ofsetVisina = .635f;
		
		
		float pozicijaSirina = 0;
		float ofsetSirina = sirina/40f;
		
		
		
		
		
		
		if(gore){
			
			if(smer == true){
				
				pozicijaVisina = 0;
				
				
			}
			
			else{
				
				pozicijaVisina = 12.7f;
			}
			
			
			
			
		}
		
		
		else{
			
			
			if(smer == true){
				
				pozicijaVisina = -12.7f;
				
				
			}
			
			else{
				
				pozicijaVisina = 0;
			}
			
			
			
			
			
		}
		
		
		
		
		
		
		for(int i = 0; i < 20; i++){
			
			for(int j = 0; j < 20; j++){
				
				
				if(namesteno == false){
					
					
					if(smer == true){
						
						pozicijaVisina += ofsetVisina;
						
					}
					
					else {
						
						pozicijaVisina -= ofsetVisina;
						
					}
					
					
					
					namesteno = !Physics.CheckSphere(new Vector3(pozicijaSirina, pozicijaVisina, 0), radius);
					
					if(namesteno){
						
						
						pom.transform.position = new Vector3(pozicijaSirina, pozicijaVisina, 0);
						pom.transform.localScale = new Vector3(radius, radius, 1);
						pom.transform.Rotate(0, 0, Random.Range(0, 359f));
						
						
					}
					
				}
				

				
				
				
			}
			

			
			
			
			if(namesteno == false){
				
				
				// Moves one column left, away from the centre line.
				pozicijaSirina -= ofsetSirina;
				
				
				if(gore){
					
					if(smer == true){
						
						pozicijaVisina = 0;
						
						
					}
					
					else{
						
						pozicijaVisina = 12.7f;
					}
					
					
					
					
				}
				
				
				else{
					
					
					if(smer == true){
						
						pozicijaVisina = -12.7f;
						
						
					}
					
					else{
						
						pozicijaVisina = 0;
					}
					
					
					
					
					
				}
				
			}
			
			
			
			
		}
		
		
		if(namesteno == false){
			
			
			if(dubina < 8)yield return StartCoroutine(NamestiDeoLevo2(pom, gore, dubina+1));
			
		}
		
		
		
		
		
		yield return null;
		
		
		
		
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Same search as NamestiDeoLevo1, but it covers the right half, starting at x = 0 and moving
	/// right toward the right edge.
	/// </summary>
	private IEnumerator NamestiDeoDesno1(GameObject pom, bool gore, int dubina){
		
		
		
		bool smer;
		
		if(Random.Range(0,100) < 50){
			
			smer = true;
			
		}
		
		else {
			
			smer = false;
			
			
		}
		
		float radius;
		
		if(dubina < 4){
			
			radius = Random.Range(2.5f, 4f);
			
			
		}
		
		else {
			
			
			radius = Random.Range(1.8f, 3f);
			
		}
		
		
		bool namesteno = false;
		
		
		
		
		float pozicijaVisina;
		float ofsetVisina = .635f;
		
		
		float pozicijaSirina = 0;
		float ofsetSirina = sirina/40f;
		
		
		
		
		
		
		if(gore){
			
			if(smer == true){
				
				pozicijaVisina = 0;
				
				
			}
			
			else{
				
				pozicijaVisina = 12.7f;
			}
			
			
			
			
		}
		
		
		else{
			
			
			if(smer == true){
				
				pozicijaVisina = -12.7f;
				
				
			}
			
			else{
				
				pozicijaVisina = 0;
			}
			
			
			
			
			
		}
		
		
		
		
		
		
		for(int i = 0; i < 20; i++){
			
			for(int j = 0; j < 20; j++){
				
				
				if(namesteno == false){
					
					
					if(smer == true){
						
						pozicijaVisina += ofsetVisina;
						
					}
					
					else {
						
						pozicijaVisina -= ofsetVisina;
						
					}
					
					
					
					namesteno = !Physics.CheckSphere(new Vector3(pozicijaSirina, pozicijaVisina, 0), radius);
					
					if(namesteno){
						
						
						pom.transform.position = new Vector3(pozicijaSirina, pozicijaVisina, 0);
						pom.transform.localScale = new Vector3(radius, radius, 1);
						pom.transform.Rotate(0, 0, Random.Range(0, 359f));
						
						
					}
					
				}
				

				
				
				
			}
			

			
			
			
			if(namesteno == false){
				
				
				pozicijaSirina += ofsetSirina;
				
				
				if(gore){
					
					if(smer == true){
						
						pozicijaVisina = 0;
						
						
					}
					
					else{
						
						pozicijaVisina = 12.7f;
					}
					
					
					
					
				}
				
				
				else{
					
					
					if(smer == true){
						
						pozicijaVisina = -12.7f;
						
						
					}
					
					else{
						
						pozicijaVisina = 0;
					}
					
					
					
					
					
				}
				
				
			}
			
			
			
			
		}
		
		
		if(namesteno == false){
			
			
			if(dubina < 8)yield return StartCoroutine(NamestiDeoDesno1(pom, gore, dubina+1));
			
		}
		

		
		
		yield return null;
		

		
		
	}
	
	
	
	
	/// <summary>
	/// Same search as NamestiDeoLevo1, but it covers the right half, starting at the right edge and
	/// moving left toward x = 0.
	/// </summary>
	private IEnumerator NamestiDeoDesno2(GameObject pom, bool gore, int dubina){
		
		
		
		
		bool smer;
		
		if(Random.Range(0,100) < 50){
			
			smer = true;
			
		}
		
		else {
			
			smer = false;
			
			
		}
		
		float radius;
		
		if(dubina < 4){
			
			radius = Random.Range(2.5f, 4f);
			
			
		}
		
		else {
			
			
			radius = Random.Range(1.8f, 3f);
			
		}
		
		
		bool namesteno = false;
		
		
		
		
		float pozicijaVisina;
		float ofsetVisina = .635f;
		
		
		float pozicijaSirina = desnaTacka;
		float ofsetSirina = sirina/40f;
		
		
		
		
		
		
		if(gore){
			
			if(smer == true){
				
				pozicijaVisina = 0;
				
				
			}
			
			else{
				
				pozicijaVisina = 12.7f;
			}
			
			
			
			
		}
		
		
		else{
			
			
			if(smer == true){
				
				pozicijaVisina = -12.7f;
				
				
			}
			
			else{
				
				pozicijaVisina = 0;
			}
			
			
			
			
			
		}
		
		
		
		
		
		
		for(int i = 0; i < 20; i++){
			
			for(int j = 0; j < 20; j++){
				
				
				if(namesteno == false){
					
					
					if(smer == true){
						
						pozicijaVisina += ofsetVisina;
						
					}
					
					else {
						
						pozicijaVisina -= ofsetVisina;
						
					}
					
					
					
					namesteno = !Physics.CheckSphere(new Vector3(pozicijaSirina, pozicijaVisina, 0), radius);
					
					if(namesteno){
						
						
						pom.transform.position = new Vector3(pozicijaSirina, pozicijaVisina, 0);
						pom.transform.localScale = new Vector3(radius, radius, 1);
						pom.transform.Rotate(0, 0, Random.Range(0, 359f));
						
						
					}
					
				}
				
				
				
				
				
			}
			
			
			
			
			
			if(namesteno == false){
				
				
				// Moves one column left, toward the centre line.
				pozicijaSirina -= ofsetSirina;
				
				
				if(gore){
					
					if(smer == true){
						
						pozicijaVisina = 0;
						
						
					}
					
					else{
						
						pozicijaVisina = 12.7f;
					}
					
					
					
					
				}
				
				
				else{
					
					
					if(smer == true){
						
						pozicijaVisina = -12.7f;
						
						
					}
					
					else{
						
						pozicijaVisina = 0;
					}
					
					
					
					
					
				}
				
				
			}
			
			
			
			
			
		}
		
		
		if(namesteno == false){
			
			if(dubina < 8)yield return StartCoroutine(NamestiDeoDesno2(pom, gore, dubina+1));
			
		}
		

		
		
		yield return null;
		

		
		
	}
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Returns the name of the first collider that the ray through the touch point hits within 30
	/// units, or an empty string. Update compares these names to decide hits, misses and buttons.
	/// </summary>
	private string RaycastFunct(Vector3 tach){
		
		
		RaycastHit dodir;
		
		
		
		Ray ray = Camera.mainCamera.ScreenPointToRay(tach + Vector3.forward*4.71f);
		
		if(Physics.Raycast(ray, out dodir, 30)){
			
			
			return dodir.transform.name;
			
		}
		
		else return string.Empty;
		
		
	}
	
	

	/// <summary>
	/// With Onoff 1 (press), plays the click sound, saves a copy of the button's shared material,
	/// shows a darkened copy and plays Kliknuo forward. Any other value (release) restores the
	/// saved copy and plays Kliknuo backward from its end. The single save slot assumes each
	/// release follows its own press.
	/// </summary>
	private void AnimateButton2(GameObject btn, int Onoff){

		if(Onoff == 1){

			DugmeSound.Play();
			save = new Material(btn.renderer.sharedMaterial);
			Material tempSave = new Material(btn.renderer.sharedMaterial);
			// Darkens each channel by 0.1 and forces alpha to 1; for example, (0.8, 0.6, 0.5)
			// becomes (0.7, 0.5, 0.4).
			tempSave.color = new Color(save.color.r-0.1f, save.color.g-0.1f, save.color.b-0.1f, 1);
			btn.renderer.sharedMaterial = tempSave;
			btn.animation["Kliknuo"].speed = 1;
			btn.animation.Play("Kliknuo");
		}
		else {

			
			btn.renderer.sharedMaterial = save;
			btn.animation["Kliknuo"].speed = -1;
			btn.animation["Kliknuo"].normalizedTime = 1;
			btn.animation.Play("Kliknuo");
		}

	}


	

	/// <summary>
	/// Calls the Java method DrugeReklame on the current Android activity through Unity's Android
	/// bridge. The using blocks dispose of the Java references, and the call needs the Android
	/// player and an activity that defines that method.
	/// </summary>
	private IEnumerator DrugeReklame(){
		
		using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
		{
			using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) 
			{ 
				obj_Activity.Call("DrugeReklame");  
			}
		}

		yield return null;

		
	}
	
	
	
	
	





}

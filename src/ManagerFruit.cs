/*
 * Runs a two-player arithmetic race on one device, with one set of three answer buttons for the
 * Dole player and one for the Gore player. Start reads the enabled operations and the difficulty
 * from PlayerPrefs. The Odbrojavanje countdown then sets poceo and asks the first question.
 * GenerishiNovi builds each question and places the correct answer at a random slot in each set.
 * Update routes touches to the answer, pause, restart and menu buttons. A correct answer scores a
 * point and, after a short slide animation, either asks the next question or declares a winner at
 * 10 points.
 */
#pragma warning disable 219
using UnityEngine;
using System.Collections;


public class ManagerFruit : MonoBehaviour {
	public string nesto;
	public GameObject MathDole,MathGore;
 	
 	int prethodniOperand;

	public ParticleSystem WinDole,WinGore;
 	
 	public GameObject DugmiciSveMath;
 	
 	public TextMesh rez1tekst,rez2tekst,rez3tekst,rez4tekst,rez5tekst,rez6tekst;
	
	/// <summary>
	/// pozGenerisanogResenja holds the slot (1–3) of the correct answer on the Dole buttons, and
	/// pozGenerisanogResenja2 holds the slot (4–6) on the Gore buttons.
	/// </summary>
	int pozGenerisanogResenja,pozGenerisanogResenja2,greska1,greska2,rezultat,brojklikova;
	
 	public TextMesh jednacina, jednacina2;
 	
 	public bool Telefon;
 	
 	public AudioSource WinerZvuk;
 	
 	public GameObject ParticleDoleFireworks,ParticleGoreFireworks;
 	
 	public GameObject PauzaDugme;
 	public AudioSource PogodioZvuk,PromashioZvuk;
 	
 	public Material kockica1,kockica2;
 	
 	public AudioSource DugmeSound,odbrojavanjeSound;
 	Material  save ;
 	public GameObject WinerDole,WinerGore;
 	
 	public GameObject PauzaDole,PauzaGore,OdbrojavanjeCelo,Delovi,ZadnjiDole,ZadnjiGore,BrojiAnimator,BrojiAnimator2;
 	/// <summary>
 	/// Names of the objects hit at touch start (rez) and at touch end (rez2), indexed by touch
 	/// index, with room for 20 touches.
 	/// </summary>
 	string[] rez,rez2;
 	
 	public TextMesh TekstBrojGore,TekstBrojDole;
 	
 	/// <summary>
 	/// Set by the first correct answer to a question and cleared when GenerishiNovi posts the next
 	/// question. One question scores only once, and later answer taps are ignored until then.
 	/// </summary>
 	bool pogodioNeko;
 	public TextMesh ScoreGore,ScoreDole;

 	int brojPoenaDole,brojPoenaGore;

 	int operacijeMIN=1;
	int operacijeMAX=3;
	int tezina=1;
	
	bool PogodioDole,PogodioGore,pauza,poceo,sabiranje,oduzimanje,mnozenje,deljenje;
	
	int kodOperacije;
	ArrayList lista;

// Use this for initialization
	void Start ()
	{
		StartCoroutine(PrekiniReklame());
		
		// Operation codes are 1 for addition, 2 for subtraction, 3 for multiplication and 4 for
		// division. A code is added only when its PlayerPrefs key exists, whatever the key's
		// value, and GenerishiNovi draws from this list.
		lista = new ArrayList(  );

		if(PlayerPrefs.HasKey("sabiranje")){
			lista.Add(1);
		}

		if(PlayerPrefs.HasKey("oduzimanje")){
			lista.Add(2);
			oduzimanje = true;
		}
		if(PlayerPrefs.HasKey("mnozenje"))
		{
			lista.Add(3);
			mnozenje = true;
		}
		if(PlayerPrefs.HasKey("deljenje")){
			lista.Add(4);
			deljenje = true;
		} 
		for(int i=0;i<lista.Count;i++){
		Debug.Log(lista[i]);
		}

		Debug.Log(lista);
		
		tezina=PlayerPrefs.GetInt("tezina");
		rez = new string[20];
		rez2 = new string[20];

		StartCoroutine(Odbrojavanje());
}


private IEnumerator Odbrojavanje()
{
// After a one-second delay, the count shows 2, 1 and 0 at steps of about a second. poceo is set
// only after the countdown object is hidden, so pausing is refused until play has begun.
yield return new WaitForSeconds(1);
 odbrojavanjeSound.Play();
 
 BrojiAnimator.animation.Play("Odbrojavanje");
BrojiAnimator2.animation.Play("Odbrojavanje");
yield return new WaitForSeconds(1);
				TekstBrojDole.text = "2";
 TekstBrojGore.text = "2";
 yield return new WaitForSeconds(0.95f);
TekstBrojDole.text = "1";
 TekstBrojGore.text = "1";

 yield return new WaitForSeconds(0.95f);
	TekstBrojDole.text = "0";
 TekstBrojGore.text = "0";
 yield return new WaitForSeconds(0.8f);
 OdbrojavanjeCelo.SetActive(false);
poceo = true;

 	GenerishiPitanje();
}

 void Update()

	 {

		// Escape steps back one level: resume if paused, pause if a game is running, and otherwise
		// load scene 0, which covers the countdown and the time after a win. When
		// VideoReklame.ReklamePrikazane is set, the key goes to the Android activity instead.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(VideoReklame.ReklamePrikazane)
			{
				using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
				using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					obj_Activity.Call("SkloniChartboost","nesto");
				}
				}
			}
			else
			{
			if(pauza)
			{	pauza=false;
				StartCoroutine(PrekiniReklame());
				PauzaDugme.SetActive(true);
				PauzaGore.SetActive(false);
				PauzaDole.SetActive(false);
			}
			else if(poceo)
			{
				pauza=true;
				PauzaDugme.SetActive(false);
				PauzaGore.SetActive(true);
				PauzaDole.SetActive(true);
			}
			else
			{
				Application.LoadLevel(0);
			}
			}
		}
	
	
	for(int i=0;i<Input.touchCount;i++)
	{
	if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
				rez[i] = RaycastFunct(Input.touches[i].position);
				if(rez[i].Contains("Dugme"))
				{
				AnimateButton2(GameObject.Find(rez[i]),1);
					
				}
				if(rez[i].Contains("DugmeRez")&& !pogodioNeko )
				{
					string cifra = string.Empty;
				// Answer buttons are named "DugmeRez" followed by one digit, so character 8 is the
				// slot number: 1–3 for Dole and 4–6 for Gore.
				cifra+=rez[i][8];
					int a = int.Parse(cifra);
					
					// A tap that matches neither correct slot is a miss for its own set. For
					// example, tapping slot 5 when Gore's answer sits at 4 costs the Gore player a
					// point.
					if(a==pozGenerisanogResenja)
					{	pogodioNeko = true;
						StartCoroutine(PogodioDoleFunkcija());
					}
					else if(a==pozGenerisanogResenja2)
					{	pogodioNeko = true;
						StartCoroutine(PogodioGoreFunkcija());
					}
					else if(a<4) StartCoroutine(PromashioDoleFunkcija());
					else if(a>3) StartCoroutine(PromashioGoreFunkcija());
					
					
					
				}
			}
			
			
				if(Input.GetTouch(i).phase==TouchPhase.Ended)
				{
				if(rez[i] != string.Empty)
			{
				
				if(rez[i].Contains("Dugme"))
				{
				AnimateButton2(GameObject.Find(rez[i]),2);
					
					
				}
				
					
					if(Telefon)
					rez2[i]= RaycastFunct(Input.touches[i].position);
					else
					rez2[i] = RaycastFunct(Input.mousePosition);
					
						// Buttons act only when the touch starts and ends on the same object.
						// Afterwards rez[i] is cleared, so a stale name is not reused by the next
						// touch with this index.
						if(rez[i] == rez2[i] )
				{
					if( rez2[i].Contains("DugmeRestart"))
					{
							Application.LoadLevel(Application.loadedLevel);
					}
					if( rez2[i].Contains("DugmeMenu"))
					{
							Application.LoadLevel(0);
					}
					if(rez2[i] == "Pauza")
					{
						if(poceo)
						{
							pauza=true;
							PauzaDugme.SetActive(false);
							PauzaGore.SetActive(true);
							PauzaDole.SetActive(true);
						}
					}
					if(rez2[i].Contains("DugmeContinue"))
					{
						StartCoroutine(PrekiniReklame());
						
						PauzaDugme.SetActive(true);
						PauzaGore.SetActive(false);
						PauzaDole.SetActive(false);
						pauza=false;
					}
				}
			}
			rez[i]=string.Empty;
			}
	}

}
	
	

	
	void GenerishiPitanje()
	{
		// tezina picks the operand range passed to GenerishiNovi: 1 gives 0–10, 2 gives 10–50, 3
		// gives 10–100 and 4 gives 10–1000. Multiplication and division ignore the range and use
		// their own.
		switch(tezina)
		{
			case 1:
				GenerishiNovi(0,10);
				break;
			case 2:
				GenerishiNovi(10,50);
				break;
			case 3:
				GenerishiNovi(10,100);
				break;
			case 4:
				GenerishiNovi(10,1000);
				break;
		
		}
	}
	

	
	IEnumerator PogodioDoleFunkcija()
	{
		PogodioZvuk.Play();
		
		// kockica1 belongs to the Dole side. It flashes green here, and VratiBoju sets it back to
		// white after 0.3 s.
		kockica1.color = Color.green;
				StartCoroutine(VratiBoju(1));
		
		brojPoenaDole++;
		ScoreDole.text = brojPoenaDole.ToString();
			MathDole.animation.Play("OdlaziDole");
			MathGore.animation.Play("OdlaziGore");
		yield return new WaitForSeconds(0.5f);
// Once the slide-out finishes, 10 points ends the match. Otherwise the next question is generated
// before the panels slide back in.
if(brojPoenaDole>=10)StartCoroutine(PobedioDole());
		else
		{
		GenerishiPitanje();
		MathDole.animation.Play("DolaziDole");
			MathGore.animation.Play("DolaziGore");
		}
		yield return null;
		
	}
	
	
	
	
	IEnumerator PogodioGoreFunkcija()
	{
				PogodioZvuk.Play();
		
						kockica2.color = Color.green;
				StartCoroutine(VratiBoju(2));
		
		brojPoenaGore++;
		ScoreGore.text = brojPoenaGore.ToString();
MathDole.animation.Play("OdlaziDole");
			MathGore.animation.Play("OdlaziGore");
			yield return new WaitForSeconds(0.5f);
	if(brojPoenaGore>=10)
			{
				StartCoroutine(PobedioGore());
			}
			else
			{
		GenerishiPitanje();
		MathDole.animation.Play("DolaziDole");
			MathGore.animation.Play("DolaziGore");
		}
yield return null;
	}
	
	
	IEnumerator PromashioDoleFunkcija() 
	{	PromashioZvuk.Play();
		kockica1.color = Color.red;	
						StartCoroutine(VratiBoju(1));
		// A miss costs a point but never takes the score below zero.
		if(brojPoenaDole>0) brojPoenaDole--;
		ScoreDole.text = brojPoenaDole.ToString();
		yield return null;
	}
	IEnumerator PromashioGoreFunkcija()
	{
		PromashioZvuk.Play();
			kockica2.color = Color.red;	
						StartCoroutine(VratiBoju(2));
		if(brojPoenaGore>0) brojPoenaGore--;
		ScoreGore.text=brojPoenaGore.ToString();
		
		
		yield return null;
	}
	
	
	IEnumerator PobedioDole()
	{	poceo=false;
		PauzaDugme.SetActive(false);
			WinerZvuk.Play();
	WinerDole.animation.Play("YouWin");
	WinDole.Emit(100);
		yield return new WaitForSeconds(4);
				WinerDole.SetActive(false);
				ZadnjiDole.SetActive(true);
			ZadnjiGore.SetActive(true);
	yield return null;
		StartCoroutine(DrugeReklame());
		
		
	}
	IEnumerator PobedioGore()
	{	poceo=false;
		PauzaDugme.SetActive(false);
			WinerZvuk.Play();
		WinerGore.animation.Play("YouWin");
		WinGore.Emit(100);
		yield return new WaitForSeconds(4);
				WinerGore.SetActive(false);
				ZadnjiDole.SetActive(true);
			ZadnjiGore.SetActive(true);
	yield return null;
StartCoroutine(DrugeReklame());
		
		
	}
	
		string RaycastFunct(Vector3 tach)
		{
			
	RaycastHit hit;
		Ray ray = Camera.mainCamera.ScreenPointToRay( tach + Vector3.forward * 4.71f );
		// the 'mainCamera', not just 'camera'
		if ( Physics.Raycast(ray, out hit, 30) )
		{
			return hit.transform.name;
		}
	
		return string.Empty;			
	}
	
	/// <summary>
	/// Only presses (Onoff 1) play the click sound. Answer buttons are left out because they play
	/// their own hit or miss sound.
	/// </summary>
	void AnimateButton2(GameObject btn, int Onoff)
	{
		if(Onoff==1)
		{
				if(!btn.name.Contains("DugmeRez"))
				{
				DugmeSound.Play();
			}
		}
	}
IEnumerator VratiBoju(int p)
{
	yield return new WaitForSeconds(0.3f);

				switch (p){
		case 1:
		kockica1.color = Color.white;
			break;
		case 2:
				kockica2.color = Color.white;
			break;
	}

	
}

	IEnumerator DrugeReklame()
	{
							using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
					
					using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						
						obj_Activity.Call( "DrugeReklame");
						
						
						
					}
					}
						yield return null;
	
	}




void GenerishiNovi(int donjaGranica,int gornjagranica)
{
	// The integer Random.Range excludes its upper bound, so each entry of lista has an equal
	// chance.
	int i = (int)lista[ UnityEngine.Random.Range(0,lista.Count) ];
	// Wrong-answer offsets. Each pair of index ranges used together shares no value, and none of
	// the offsets is 0, so both wrong answers differ from t and from each other.
	int[] kojaOperacija = new int[14]{-1,1,-2,2,-10,10,-20,20,-100,100,-110,110,-120,120};
	int p,r,t,groska2,groska1;
	 p=r=t=groska1=groska2=0;
	
	if(i==1)
			{

				// p leaves room for an r of at least the lower bound.
				p=UnityEngine.Random.Range(donjaGranica,gornjagranica-donjaGranica+1);
				// Example for tezina 2 (10, 50): p is drawn from 10–40. With p = 30, r comes from
				// 10–20, so the sum is at most 50.
				r=UnityEngine.Random.Range(donjaGranica,gornjagranica-p+1);
				t=p+r;
					jednacina.text = p.ToString()+" + " + r.ToString();
					jednacina2.text = p.ToString()+" + " + r.ToString();
			}
			else if(i==2)
			{
				
				// r is drawn first and p from r upward, so p − r is never negative. For a range of
				// 0–10, r = 4 and p = 9 give 5.
				r=UnityEngine.Random.Range(donjaGranica,gornjagranica+1);
				p=UnityEngine.Random.Range(r,gornjagranica+1);
				t=p-r;
				
				jednacina.text = p.ToString()+" - " + r.ToString();
				jednacina2.text = p.ToString()+" - " + r.ToString();
			}
			else if(i==3)
			{
				Debug.Log("mnozenje");
				if(tezina==1)
				{
					// The second factor shrinks as p grows so that the product stays at most 10. p
					// of 6–9 takes r from 0–1, p of 4–5 from 0–2, p of 3 from 0–3, p of 2 from
					// 0–5, and p of 0–1 from 0–9.
					p=UnityEngine.Random.Range(0,10);
					if(p>5)r=UnityEngine.Random.Range(0,2);
					else if(p>3)r=UnityEngine.Random.Range(0,3);
					else if(p==3)r=UnityEngine.Random.Range(0,4);
					else if(p==2)r=UnityEngine.Random.Range(0,6);
					else r=UnityEngine.Random.Range(0,10);
				}
				else if(tezina==2)
				{
					p=UnityEngine.Random.Range(0,8);
					r=UnityEngine.Random.Range(0,8);
				}
				else if(tezina==3)
				{
					p=UnityEngine.Random.Range(3,10);
					r=UnityEngine.Random.Range(3,10);
				}
				else if(tezina==4)
				{
					p=UnityEngine.Random.Range(3,20);
					r=UnityEngine.Random.Range(3,20);
				}
				
				t=p*r;
				jednacina.text =  p.ToString()+" x " + r.ToString();
					jednacina2.text = p.ToString()+" x " + r.ToString();
			}
			else if(i==4)
			{
					Debug.Log("deljenje");
				if(tezina==1)
				{
					// The quotient t and the divisor r are drawn first, and the dividend is built
					// as t × r. The division is therefore exact with a divisor of at least 1; for
					// example, t = 3 and r = 2 show 6 and 2 with answer 3.
					t=UnityEngine.Random.Range(1,4);
					r=UnityEngine.Random.Range(1,4);
					p=t*r;
				}
				if(tezina==2)
				{
					t=UnityEngine.Random.Range(1,6);
					r=UnityEngine.Random.Range(1,6);
					p=t*r;
				}
				if(tezina==3)
				{
					t=UnityEngine.Random.Range(3,10);
					r=UnityEngine.Random.Range(3,10);
					p=t*r;
				}
				if(tezina==4)
				{
					t=UnityEngine.Random.Range(10,30);
					r=UnityEngine.Random.Range(10,30);
					p=t*r;
					
				}
				Debug.Log("deljenje2");
				string oper = p.ToString()+" "+nesto+" " + r.ToString();
				jednacina.text = oper;
				jednacina2.text = oper;
				Debug.Log("j1 "+jednacina.text);
				Debug.Log("j2 "+jednacina2.text);
			}
			Debug.Log("Op1 "+p);
			Debug.Log("Op2 "+r);

			// For addition and subtraction, wrong answers spread wider as tezina rises. Level 1
			// uses ±1 and ±2, levels 2 and 3 use ±1 or ±2 and ±10 or ±20, and level 4 adds ±100 to
			// ±120. Multiplication and division always use ±1 and ±2.
			if(i==1||i==2)
			{	
				switch(tezina)
				{
				case 1:
						groska2=t+kojaOperacija[UnityEngine.Random.Range(0,2)];
						groska1=t+kojaOperacija[UnityEngine.Random.Range(2,4)];
					break;
				case 2:
					groska2=t+kojaOperacija[UnityEngine.Random.Range(0,4)];
						groska1=t+kojaOperacija[UnityEngine.Random.Range(4,8)];
					break;
				case 3:
					groska2=t+kojaOperacija[UnityEngine.Random.Range(0,4)];
						groska1=t+kojaOperacija[UnityEngine.Random.Range(4,8)];
					break;
				case 4:
					groska2=t+kojaOperacija[UnityEngine.Random.Range(0,7)];
						groska1=t+kojaOperacija[UnityEngine.Random.Range(7,14)];
					break;
				}
				
		}
		else
		{	groska2=t+kojaOperacija[UnityEngine.Random.Range(0,2)];
						groska1=t+kojaOperacija[UnityEngine.Random.Range(2,4)];
		}
		// Each set gets its own correct slot, and the two wrong answers fill the remaining slots
		// in order. For example, slot 2 puts groska2, t and groska1 on buttons 1–3.
		pozGenerisanogResenja=UnityEngine.Random.Range(1,4);
	
		pozGenerisanogResenja2=UnityEngine.Random.Range(4,7);
	
		
		if(pozGenerisanogResenja==1)
		{
			rez1tekst.text = t.ToString();
			rez2tekst.text = groska2.ToString();
			rez3tekst.text = groska1.ToString();
		}
		else if(pozGenerisanogResenja==2)
		{
			rez1tekst.text = groska2.ToString();
			rez2tekst.text = t.ToString();
			rez3tekst.text = groska1.ToString();
		}
		else if(pozGenerisanogResenja==3)
		{
			rez1tekst.text = groska2.ToString();
			rez2tekst.text = groska1.ToString();
			rez3tekst.text = t.ToString();
		}
				if(pozGenerisanogResenja2==4)
		{

			rez4tekst.text = t.ToString();
			rez5tekst.text = groska2.ToString();
			rez6tekst.text = groska1.ToString();
		}
		else if(pozGenerisanogResenja2==5)
		{

			rez4tekst.text = groska2.ToString();
			rez5tekst.text = t.ToString();
			rez6tekst.text = groska1.ToString();
		}
		else if(pozGenerisanogResenja2==6)
		{

			rez4tekst.text = groska2.ToString();
			rez5tekst.text = groska1.ToString();
			rez6tekst.text = t.ToString();
		}
		
		DugmiciSveMath.SetActive(true);
		pogodioNeko = false;
		
}

	/// <summary>
	/// Called at start and on each resume from pause. It invokes PrekiniReklame on the current
	/// Android activity through the UnityPlayer class.
	/// </summary>
	IEnumerator PrekiniReklame()
	{
				
		using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
						using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
						{

							obj_Activity.Call( "PrekiniReklame");
						}
					}
		
		yield return null;
	}
	
}

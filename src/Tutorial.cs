/*
 * Runs a tap-driven tutorial using localized lines from an XML resource chosen by the "jezik"
 * preference, shown one at a time in a speech bubble. stanje holds the current step, and moze
 * blocks input while an animation plays. Tapping Element1 at step 0 starts a glide of Glavni and
 * Drugi, driven in Update; when the glide arrives, Pogodio awards a point and reopens input.
 * Background taps then advance through messages 2 to 5. The next tap, or the skip button at any
 * time, loads the scene named by PrviSkripta.KojaScena.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class Tutorial : MonoBehaviour 
{
	public TextMesh skipTekst;
	
	public GameObject Oblacic, Plus1;
	
	public TextMesh BrojPoena;
	
	public GameObject SviElementi;
	public ParticleSystem Emiter;
	
	public GameObject Glavni, Drugi, Maske1, Maske2;
	
	private string rez;
	
	public GameObject[] Tekstovi;
	
	private int stanje;
	private bool moze, kliknuo;
	private Vector3 Pozicija;
	
	private TextAsset aset;
	
	private string [] poruka;
	
	// Use this for initialization
	void Start () 
	{
		poruka = new string[6];
		// Target of the glide; Update ends the glide once Glavni comes within 0.05 of this y.
		Pozicija = new Vector3(0, -10, 0);
		StartCoroutine(Lokalizacija());
	}
	
	IEnumerator Lokalizacija ()
	{
		// ovo je lokalizacija
		
		string nazivXML = PlayerPrefs.GetString("jezik");
		
		// The resource name comes from the preference, e.g. "local_ar" loads
		// Lokalizacija/local_ar. If no such resource exists, aset is null and the next line
		// throws.
		aset = (TextAsset)Resources.Load("Lokalizacija/" + nazivXML);
		
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(aset.ToString());		
		
		int number = xml.FirstChild.ChildNodes.Count;
		XmlNode xmlHolder = xml.FirstChild;
		
		poruka[0] = xmlHolder.ChildNodes[0].InnerText;
		poruka[1] = xmlHolder.ChildNodes[1].InnerText;
		
		poruka[2] = xmlHolder.ChildNodes[2].InnerText;
		poruka[3] = xmlHolder.ChildNodes[3].InnerText;
		
		// Children 5 and 4 are stored swapped, so poruka[4] holds child 5 and poruka[5] holds
		// child 4.
		poruka[4] = xmlHolder.ChildNodes[5].InnerText;
		poruka[5] = xmlHolder.ChildNodes[4].InnerText;
		
		// Child 16 holds the skip label; TutorialMath reads the same child.
		skipTekst.text = xmlHolder.ChildNodes[16].InnerText;
		
		
		if(nazivXML == "local_ar")
		{
			// Arabic lines are reversed before SrediSveSemKine wraps them, so the wrapping works
			// on the reversed text.
			SrediArapski();
		}
		
		SrediSveSemKine();
		
		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine(IspishiTekst(0));
	}
	
	public void SrediArapski()
	{
		
		// Reverses each of the six messages character by character, e.g. "abc" becomes "cba". The
		// skip label gets the same treatment below.
		for(int q=0; q<6; q++)
		{
			
			string praznastring = poruka[q];
			poruka[q] = string.Empty;
			
			for(int i=0; i<praznastring.Length; i++)
			{
				poruka[q] += praznastring[(praznastring.Length - i - 1)];
				
			}
		}
		

		
		string praznastring2 = skipTekst.text;
		skipTekst.text = string.Empty;
			
			for(int i=0; i<praznastring2.Length; i++)
			{
				skipTekst.text += praznastring2[(praznastring2.Length - i - 1)];
				
			}
		
	}
	
	/// <summary>
	/// The first space past index 15 becomes a newline, and the next break must come more than 15
	/// characters later. With spaces at 18 and 30, only 18 breaks and the next threshold is 33. The
	/// replaced space is dropped.
	/// </summary>
	public void SrediSveSemKine()
	{
		for(int q=0; q<6; q++)
		{
			
			string praznastring = poruka[q];
			poruka[q] = string.Empty;
			int kontrola=15;
			
			for(int i=0; i<praznastring.Length; i++)
			{
				if(i>kontrola && praznastring[i]==' ')
				{
					poruka[q]+="\n";
					kontrola = i+15;
				}
				else 
				{
					poruka[q] = poruka[q] + praznastring[i];
				}
				
			}
		}
	}
	
	/// <summary>
	/// Breaks without looking for spaces: a newline follows the character at index 11, then the one
	/// at 22, and so on.
	/// </summary>
	public void SrediKineski()
	{
		for(int q=0; q<6; q++)
		{
			
			string praznastring = poruka[q];
			poruka[q] = string.Empty;
			int kontrola = 10;
			
			for(int i=0; i<praznastring.Length; i++)
			{
				if(i>kontrola)
				{
					poruka[q] = poruka[q] + praznastring[i] + "\n";
					kontrola = i + 10;
				}
				else 
				{
					poruka[q] = poruka[q] + praznastring[i];
				}
			}
		}
		
	}
	
	/// <summary>
	/// stanje is already 1 from the tap, but moze stays false until the end of this coroutine, so
	/// background taps are ignored during the Plus1 animation.
	/// </summary>
	IEnumerator Pogodio ()
	{
		Maske2.SetActive(true);
		StartCoroutine(IspishiTekst(1));
		
		yield return new WaitForSeconds(0.5f);
		
		BrojPoena.text = "1";
		
		// stavljam animaciju;
		
		Plus1.SetActive(true);
		Plus1.animation.Play("TutorijalPlus1");
		
		yield return new WaitForSeconds(1f);
		
		Plus1.SetActive(false);
		
		stanje=1;
		moze=true;
	}
	
	void Update()
	{
		if(kliknuo)
		{
			// Each frame covers 10% of the remaining distance, so progress depends on frame count.
			// Starting 10 units above the target, the gap drops below 0.05 after 51 frames.
			Glavni.transform.position = Vector3.Lerp(Glavni.transform.position, Pozicija, 0.1f);
			Glavni.transform.rotation = Quaternion.Lerp(Glavni.transform.rotation, Maske1.transform.rotation, 0.1f);

			Drugi.transform.position = Vector3.Lerp(Drugi.transform.position, Pozicija, 0.1f);
			Drugi.transform.rotation = Quaternion.Lerp(Glavni.transform.rotation, Maske1.transform.rotation, 0.1f);
			
			// The difference is not absolute, so any position at or below the target plus 0.05
			// ends the glide.
			if((Glavni.transform.position.y - Pozicija.y) < 0.05f) // smanjuje se
			{
				kliknuo=false;
				Emiter.Emit(20);
				SviElementi.SetActive(false);
				StartCoroutine(Pogodio());
			}
		}
		
		
		//  za touch
		if (Input.GetMouseButtonDown(0)) // prvi Raycast - NONSTOP
		{
			rez = RaycastFunct( Input.mousePosition );
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			string u = RaycastFunct( Input.mousePosition );
			// Both the press and the release must hit the same non-empty name.
			if( rez != string.Empty && rez == u)
			{
				if(u == "Element1" && stanje == 0 && moze == true) // element za sad
				{
					moze = false;
					stanje = 1;
					kliknuo = true;
					Glavni.animation.Stop();
					Maske1.SetActive(false);
					TextMesh t = Tekstovi[0].GetComponent<TextMesh>();
				}
			
				else if (u == "SkipDugme") // ako se izlazi za sad
				{
					// Skip works at any step, even while moze is false.
					Application.LoadLevel(PrviSkripta.KojaScena);
				}
				
				
				
				else if (u == "PozadinaUspravna" && stanje == 1 && moze == true) // dugme drugi
				{
					stanje = 2;
					StartCoroutine(IspishiTekst(2));
					
				}
				else if (u == "PozadinaUspravna" && stanje == 2 && moze == true) // drugi misli
				{
					stanje = 3;
					StartCoroutine(IspishiTekst(3));
					
				}
				else if (u == "PozadinaUspravna" && stanje == 3 && moze == true) // treci misli
				{
					stanje = 4;
					StartCoroutine(IspishiTekst(4));
					
				}
				else if (u == "PozadinaUspravna" && stanje == 4 && moze == true) // cetvrti misli
				{
					stanje=5;
					
					StartCoroutine(IspishiTekst(5));
				}
				else if (u == "PozadinaUspravna" && stanje == 5 && moze == true) // peti misli
				{
					// Step 6 has no branch of its own; the scene loads right away.
					stanje=6;
					
					Oblacic.animation.Stop();
					Application.LoadLevel(PrviSkripta.KojaScena);
				}
				
			}
			
		}
		//////////////////
		
	}
	
	IEnumerator IspishiTekst(int broj)
	{
		Oblacic.animation.Play("Oblacic");
	
		
		// Every message goes into the first Tekstovi entry.
		TextMesh T = Tekstovi[0].GetComponent<TextMesh>();
		T.text = poruka[broj];
		
		// Only the first message enables input; later messages leave moze as it is.
		if (broj == 0)
		{
			moze = true;
		}
		
		yield return null;
		
	}
	
	
		private string RaycastFunct( Vector3 tach )
	{
		Ray ray = Camera.mainCamera.ScreenPointToRay( tach + new Vector3(0, 0, (4.71f))); // -----  IZMENA PROSIRENJA EKRANA
		RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit, 30))
		{
			
			return hit.transform.name;
		}
		return string.Empty;
	}
}

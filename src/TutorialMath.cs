/*
 * Runs a short tutorial in the same style, with localized lines from XML children 17–21 in five
 * message slots. A tap on DugmeRez2 at step 0 hides the question, turns the Kockica material green
 * for half a second, sets the score to 1 and shows message 1. Background taps then show messages 2
 * to 4, and the tap after message 4 loads PrviSkripta.KojaScena. DugmeSkip loads the same scene at
 * any step. Escape calls SkloniChartboost on the Android activity while VideoReklame reports ads
 * shown.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class TutorialMath : MonoBehaviour 
{
	public GameObject Pitanje;
	
	public TextMesh skipTekst;
	
	public GameObject Oblacic, Plus1;
	
	public TextMesh BrojPoena;
	
	private string rez;
	
	
	public Material Kockica;
	
	public GameObject Maske1, Maske2;
	
	private int stanje;
	private bool moze, kliknuo;
	private Vector3 Pozicija;
	
	private TextAsset aset;
	
	private string [] poruka;
	
	public TextMesh TekstPoruke;
	
	// Use this for initialization
	void Start () 
	{
		poruka = new string[6];
		StartCoroutine(Lokalizacija());
	}
	
	IEnumerator Lokalizacija ()
	{
		
		
		
		string nazivXML = PlayerPrefs.GetString("jezik");
		
		aset = (TextAsset)Resources.Load("Lokalizacija/" + nazivXML );
		
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(aset.ToString());		
		
		
		int number = xml.FirstChild.ChildNodes.Count;
		XmlNode xmlHolder = xml.FirstChild;
		
		// Only slots 0–4 are filled; the step logic never asks for message 5.
		poruka[0] = xmlHolder.ChildNodes[17].InnerText;
		poruka[1] = xmlHolder.ChildNodes[18].InnerText;
		
		poruka[2] = xmlHolder.ChildNodes[19].InnerText;
		poruka[3] = xmlHolder.ChildNodes[20].InnerText;
		
		poruka[4] = xmlHolder.ChildNodes[21].InnerText;
		
		skipTekst.text = xmlHolder.ChildNodes[16].InnerText;
		

		
		
		// Wrapping runs before Arabic shaping here, while Tutorial reverses first, so line breaks
		// fall by index in the unshaped text.
		SrediSveSemKine();
		
		if(nazivXML == "local_ar")
		{
			SrediArapski();
		}
		
		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine(IspishiTekst(0));
		
		
		
	}
	
	/// <summary>
	/// Shapes the five messages and the skip label with ArabicFixer.Fix instead of reversing them.
	/// </summary>
	public void SrediArapski()
	{
		
		for(int q=0; q<5; q++)
		{
			
		poruka[q] = ArabicSupport.ArabicFixer.Fix(poruka[q]);
		
		}
		
			skipTekst.text = ArabicSupport.ArabicFixer.Fix(skipTekst.text);
	
		
	}
	
	/// <summary>
	/// Replaces the first space past index 15 with a newline, then looks for the next space more
	/// than 15 characters later.
	/// </summary>
	public void SrediSveSemKine()
	{
		for(int q=0; q<5; q++)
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
	
		void Update()
		{
			//  za touch
			
			if (Input.GetKeyUp(KeyCode.Escape))
			
			{
				
				if(VideoReklame.ReklamePrikazane)
				{
					using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
						using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
						{
							obj_Activity.Call("SkloniChartboost", "nesto");
						}
					}
				}
			}
		
		if (Input.GetMouseButtonDown(0)) // prvi Raycast - NONSTOP
		{
			rez = RaycastFunct( Input.mousePosition );
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			string u = RaycastFunct( Input.mousePosition );
			if( rez != string.Empty && rez == u)
			{
				
				// Runs only once, because stanje leaves 0 and never returns to it.
				if(u == "DugmeRez2" && stanje == 0) // element za sad
				{
					stanje = 1;
					StartCoroutine(Pogodio());
				}
				
				// This branch is not gated by moze. From stanje 3, a tap moves to 4 and shows
				// poruka[4]; the next tap loads the scene.
				if(u == "PozadinaUspravna" && stanje>0) // PODATAK DA SE KLIKNULO
				{
					if(stanje<4)
					{
						stanje++;
						StartCoroutine(IspishiTekst(stanje));
					}
					else 
					{
						Application.LoadLevel(PrviSkripta.KojaScena);
					}
					
				}
				
				if(u == "DugmeSkip")
				{
					Application.LoadLevel(PrviSkripta.KojaScena);
				}
			
			
			}
			
		}
		//////////////////
	}
	
	IEnumerator Pogodio ()
	{
		Pitanje.SetActive(false);
		// The color is set on the material asset itself and goes back to white after 0.5 seconds.
		Kockica.color = Color.green;
		
		BrojPoena.text = "1";
		
		StartCoroutine(IspishiTekst(1));
		yield return new WaitForSeconds(0.5f);
		
		Kockica.color = Color.white;
		

		
		
	}
			
	IEnumerator IspishiTekst(int broj)
	{
		TekstPoruke.text = poruka[broj];
		
		Oblacic.animation.Play("Oblacic");
		
		if( broj == 0)
		{
			moze =  true;
		}
		
		yield return null;
		
	}
	
	
		private string RaycastFunct( Vector3 tach )
	{
		Ray ray = Camera.mainCamera.ScreenPointToRay( tach + new Vector3(0, 0, (4.71f))); // ----- IZMENA PROSIRENJA
		RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit, 30))
		{
			
			return hit.transform.name;
		}
		return string.Empty;
	}
}

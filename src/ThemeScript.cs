/*
 * Applies a numbered visual theme and handles taps in the theme picker. A theme loads five
 * textures from Resources/TemaN into the assigned materials and rescales the board lines. Start
 * applies theme 1 and reads the unlock flag from PlayerPrefs; when the flag is set, it hides the
 * locks and the unlock button. Start then deactivates its own object. Themes 1 and 2 are always
 * selectable, while 3 to 8 need the flag, which Otkljucaj can also set at runtime. Tapping
 * UnlockAll hands the purchase to the Android activity's KlikNaKupi.
 */
using UnityEngine;

public class ThemeScript : MonoBehaviour 
{

	public GameObject StartObject, DugmeUnlock, Katanci;
	private bool  unlocked=false;
	
	
	public Transform [] Linije, Polja;
	
	public Material Iks, Oks, Linija, Pozadina, Selektor;
	
	private float DuzinaLinije, SirinaLinije;
	
	private Material save;
	
	void Start ()
	{
		PromeniTemu(1);
		
		// Only the presence of the key matters; its stored value is never read.
		if(PlayerPrefs.HasKey("unlocked"))
		{
			unlocked=true;
		}
		
		if(unlocked)
		{
			Katanci.SetActive(false);
			DugmeUnlock.SetActive(false);
		}
		
		// Because the object is deactivated here, Update does not run until something reactivates
		// it.
		gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Sets the flag for this session only; nothing here writes it to PlayerPrefs.
	/// </summary>
	void Otkljucaj ()
	{
		unlocked=true;
		Katanci.SetActive(false);
		DugmeUnlock.SetActive(false);
	}
	
	
	void PromeniTemu (int broj)
	{

		
		// The path is built from the theme number, e.g. broj 3 loads "Tema3/Iks". Assigning the
		// texture changes the material itself, so renderers using it change with it.
		Texture iks = Resources.Load("Tema"+broj+"/Iks") as Texture;
		Iks.mainTexture = iks;
		
		Texture oks = Resources.Load("Tema"+broj+"/Oks") as Texture;
		Oks.mainTexture = oks;
		
		Texture lin = Resources.Load("Tema"+broj+"/linija") as Texture;
		Linija.mainTexture = lin;
		
		Texture poz = Resources.Load("Tema"+broj+"/pozadina") as Texture;
		Pozadina.mainTexture = poz;
		
		Texture sel = Resources.Load("Tema"+broj+"/selected") as Texture;
		Selektor.mainTexture = sel;
		
		// A number outside 1–8 keeps the previous length and width.
		switch(broj)
		{
			
		case 1:
		DuzinaLinije = 13; SirinaLinije = 0.6f;
		break;
		
		case 2:
		DuzinaLinije = 13; SirinaLinije = 0.5f;
		break;
		
		case 3:
		DuzinaLinije = 11.2f; SirinaLinije = 1.5f;
		break;
		
		case 4:
		DuzinaLinije = 11; SirinaLinije = 0.65f;
		break;
		
		case 5:
		DuzinaLinije = 13; SirinaLinije = 0.7f;
		break;
		
		case 6:
		DuzinaLinije = 14; SirinaLinije = 3.5f;
		break;
		
		case 7:
		DuzinaLinije = 10f; SirinaLinije = 0.8f;
		break;
		
		case 8:
		DuzinaLinije = 11.5f; SirinaLinije = 0.55f;
		break;
		}
		
		for(int x=0; x<8; x++)
		{
			if(x<6)
			{
				Linije[x].localScale = new Vector3 (DuzinaLinije, SirinaLinije, 1);
			}
			else 
			{
				Linije[x].localScale = new Vector3 (DuzinaLinije + 3, SirinaLinije + 0.3f, 1);
			}
			
			
		}
		
		// The call from Start only increments pomocnaP, so ZatvoriThemeMenu is sent from the
		// second theme change onward.
		if(pomocnaP != 0)
		{
			StartObject.SendMessage("ZatvoriThemeMenu", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			pomocnaP++;
		}
	
	}
	

	
	private int pomocnaP=0;
	
	private string rez = string.Empty;
	
 	// za klik na mob platforme
	void Update()
	{

		
		if (Input.GetMouseButtonDown(0)) // prvi Raycast - NONSTOP
		{
			rez = RaycastFunct( Input.mousePosition );
		}
		
		// The release acts only when it hits the same object as the press.
		if(Input.GetMouseButtonUp(0) && rez != string.Empty)
		{
			string u = RaycastFunct( Input.mousePosition );
			if( rez == u)
			{
				if(u == "Tema1")
				{
					PromeniTemu(1);
				}
				if(u == "Tema2")
				{
					PromeniTemu(2);
				}
				// Themes 3 to 8 react only once the unlocked flag is set, in Start or by Otkljucaj.
				if(u == "Tema3" && unlocked)
				{
					PromeniTemu(3);
				}
				if(u == "Tema4" && unlocked)
				{
					PromeniTemu(4);
				}
				if(u == "Tema5" && unlocked)
				{
					PromeniTemu(5);
				}
				if(u == "Tema6" && unlocked)
				{
					PromeniTemu(6);
				}
				if(u == "Tema7" && unlocked)
				{
					PromeniTemu(7);
				}
				if(u == "Tema8" && unlocked)
				{
					PromeniTemu(8);
				}
				
				
				if(u == "UnlockAll")
				{
					using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
						using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
						{
							obj_Activity.Call("KlikNaKupi");
						}
					}
				}
				
				
			}
			
		}
		
	}
	private string RaycastFunct( Vector3 tach )
	{
		Ray ray = Camera.mainCamera.ScreenPointToRay( tach + new Vector3(0, 0, (4.71f))); // ----- IZMENA PROSIRENJA EKRANA
		RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit, 30))
		{
			
			return hit.transform.name;
		}
		return string.Empty;
	}
}

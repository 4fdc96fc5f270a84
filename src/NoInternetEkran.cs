/*
 * Shows an offline screen that keeps asking the Android activity whether a connection exists and
 * moves the player on once it does. Update starts the ProveriNet coroutine whenever no check is
 * pending. That coroutine calls ProveriNet2 on the Java side and re-arms the poll after two
 * seconds. ProverioNet receives the reply string; on "ima" it stops the polling, reinitialises the
 * ad script and switches KontrolaEkrana to screen 3 or 5 depending on ProveriReklame(1). A tap
 * closes the screen or calls OtvoriNetSettings, and it counts only when the press and the release
 * hit the same object.
 */
using UnityEngine;
using System.Collections;

public class NoInternetEkran : MonoBehaviour 
{
	private string rez;
	public VideoReklame ReklameSkripta;
	
	
	private bool NemaNet = true, ProveriSad=true;
	
	// Use this for initialization
	void Start () 
	{
		// Looked up by name once; ProverioNet depends on this reference being set.
		ReklameSkripta = GameObject.Find("Reklame").GetComponent<VideoReklame>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Clearing ProveriSad while a check is in flight keeps at most one coroutine running,
		// giving one request about every two seconds until NemaNet is cleared.
		if(ProveriSad && NemaNet)
		{
			ProveriSad = false;
			
			StartCoroutine(ProveriNet());

		}
		
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty)
				AnimateButton(GameObject.Find(rez), 1);
		}
		
		if (Input.GetMouseButtonUp(0) && rez != string.Empty) // na iOS je touchphase
		{
			AnimateButton(GameObject.Find(rez), 2);
			
			string rez2 = RaycastFunct(Input.mousePosition);

			// Only a release over the object that was pressed counts as a click, so sliding off a
			// button cancels it.
			if (rez == rez2)
			{
				Debug.Log("rez");
				if(rez2 == "OkInternetDugme" || rez2=="Prazno1")
				{
					GameObject.Find("KontrolaEkrana").SendMessage("UkljuciEkran", "0");
				}
				else if( rez2 == "InternetSettingsDugme")
				{
					using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
						using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
						{
							obj_Activity.Call("OtvoriNetSettings", "nesto");
						}
					}
					
					
				}
			}
		}
	}
	
	IEnumerator ProveriNet()
	{
		bool Net = false;
		
		bool Reklame = false;
		
		bool Editor = false;
				
		
		if(!Editor)
		{
			using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					obj_Activity.Call("ProveriNet2","efesdsd");
				}
			}
		}
		
		// ProverioNet may clear NemaNet during this wait, after which Update starts no further
		// checks.
		yield return new WaitForSeconds(2f);
		ProveriSad = true;
	}
	
	public void ProverioNet( string net)
	{
		// Any reply other than "ima" leaves NemaNet set, so polling continues.
		if(net == "ima")
		{
			NemaNet = false;
			
			// proveri da li ima reklame
			ReklameSkripta.Reinicijalizuj();
			
			if(ReklameSkripta.ProveriReklame(1))
			{
					GameObject.Find("KontrolaEkrana").SendMessage("UkljuciEkran", "3");
			}
			else 
			{
					GameObject.Find("KontrolaEkrana").SendMessage("UkljuciEkran", "5");
			}
		
		}
	}

	
	private void AnimateButton(GameObject btn, int Onoff)
	{
		if(Onoff == 1)
		{
		
		}
		else 
		{
	
		}
		
	}
	
	/// <summary>
	/// Casts a ray from the main camera through the screen point, up to 30 units. It returns the
	/// name of the hit transform, or an empty string when nothing is hit; callers compare these
	/// names.
	/// </summary>
	private string RaycastFunct( Vector3 tach )
		{
			Ray ray = Camera.main.ScreenPointToRay( tach + new Vector3(0, 0, (4.71f))); // 251
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit, 30))
			{
				
				return hit.transform.name;
			}
			return string.Empty;
		}
}

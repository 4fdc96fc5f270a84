/*
 * Runs the main menu. Start applies the saved sound setting and, once per process, counts
 * launches, calls into the Android activity and spawns the sound object. Update highlights a
 * tapped button while it is held and acts on release only if it lands on the same button, loading
 * the game scene or calling activity methods. Escape calls the activity and then quits.
 */
using UnityEngine;
using System.Collections;

public class PrviMeni : MonoBehaviour {
	
	public static bool sound=true;
	/// <summary>
	/// Static, so the first-run block in Start runs once per process even when this scene is loaded
	/// again.
	/// </summary>
	public static bool prviPut=true;
	private Material save;
	private string rez;
	private int paljenje;
	private int pitao;
	public GameObject pozSound;
	// Use this for initialization
	void Start () {
		// A missing key is written as 1, which leaves sound on by default.
		if(PlayerPrefs.HasKey("zvuk")){
			if(PlayerPrefs.GetInt("zvuk")==1){
				sound=true;
			}
			else
				sound=false;
		}
		else{
			PlayerPrefs.SetInt("zvuk",1);
		}

		if(sound){
			AudioListener.volume=1;
		}
		else
		{
		
			AudioListener.volume=0;
		}
		
		if(prviPut){
			
		// The launch counter cycles through 0, 1 and 2. A stored 2 starts Pitaj and resets the
		// count to 0, so after the first two launches the prompt comes on every third launch.
		if(PlayerPrefs.HasKey("Paljenje"))
			paljenje=PlayerPrefs.GetInt("Paljenje");
			if(paljenje==2){
				StartCoroutine(Pitaj());
				paljenje=0;


			}
			else
				paljenje++;

			PlayerPrefs.SetInt("Paljenje",paljenje);
			
	
			
		
			StartCoroutine(Reklame());
		
			Instantiate(pozSound,Vector3.zero,Quaternion.identity); 
			prviPut=false;
		}

	}
	
	private void AnimateButton(GameObject btn,int Onoff){
		if(Onoff==1){
	// Keeps a copy of the original material so the release can restore it, which relies on press
	// and release alternating.
	save=new Material(btn.renderer.sharedMaterial);
		    Material acopia = new Material(btn.renderer.sharedMaterial);
    		acopia.color=new Color(save.color.r,save.color.g,save.color.b,0.8f);
    		btn.renderer.sharedMaterial = acopia;
			
		}
		else
		btn.renderer.sharedMaterial=save;
		
		
	}
	public void Lokalizacija(string p){
	
		// int.Parse throws FormatException if p is not an integer.
		PlayerPrefs.SetInt("Lokalizacija",int.Parse(p));
		
	}
	

	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit output;
		
		Ray ray=Camera.mainCamera.ScreenPointToRay(tach+Vector3.forward*4.71f);

		if(Physics.Raycast(ray,out output,30)){
			return output.transform.name;
		}
			return string.Empty;
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Escape)){
			
			// Calls a Java method on the current Unity activity; the using blocks release the Java
			// references afterwards.
			using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		         {
			     using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		            {
				obj_Activity.Call("SmartWall");
				}
			 }
			
			
			Application.Quit();
		}
		
		if(Input.GetMouseButtonDown(0)){//klik mouse-om vrati se s tog mesta
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty)
			AnimateButton(GameObject.Find(rez),1);
		}
		
		// The release restores the button's material before comparing the hit names.
		if(Input.GetMouseButtonUp(0)&&rez!=string.Empty){
			AnimateButton(GameObject.Find(rez),2);
			string pom=RaycastFunct(Input.mousePosition);
			
			if(rez==pom){
				if(pom=="MakeMe"){
				using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		         {
			     using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		            {
				obj_Activity.Call("DrugaIgrica");
				}
			 }
				}

			if(pom=="DugmePlay"){
				 Application.LoadLevel(1);
				
			}
			if(pom=="DugmeMore"){
				 StartCoroutine(MoreApps());
				
			}
			}
		}

	}

	private IEnumerator Reklame(){
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		         {
			     using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		            {
				obj_Activity.Call("Reklame","");
				}
			 }
		// Yields one frame after the Java call has already run synchronously.
		yield return null;
	}
	
		
		private IEnumerator Pitaj(){
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		         {
			     using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		            {
				     obj_Activity.Call("OceniIgricu");
				}
			 }
		yield return null;
	}

		private IEnumerator MoreApps(){
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		         {
			     using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		            {
				obj_Activity.Call("MoreApps");
				}
			 }
		yield return null;
	}


}

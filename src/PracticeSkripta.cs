/*
 * Runs a loop of practice rounds. Start measures the visible world width and starts the first
 * round. Each round loads three textures from a 5×5 grid of resources into materials, scatters the
 * invisible children, and places the pieces one at a time at free spots found by sphere checks.
 * Update turns a press and release on the same correct piece into a point, starting a new round
 * until there are ten points, then loads scene 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class PracticeSkripta : MonoBehaviour {

	/// <summary>
	/// Set at the tenth point, so any later release no longer scores or starts a round.
	/// </summary>
	private bool zavrshio=false;
	private int brojPoenaDole=0;
	public Material[] Materiali;
	public GameObject NevidljiviDole;
	private string rez;
	public GameObject[] LazniDole;

	public GameObject PraviGore,PraviDole;

	private float desnaTacka,levaTacka,sirina;
	private Texture[] texture;
	private ArrayList lista;

	// Use this for initialization
	void Start () {
		lista =new ArrayList();
		texture=new Texture[5];
		// World x of the screen's right edge. The left edge is taken as its negative, so the width
		// assumes the camera is centred on x = 0.
		desnaTacka=Camera.mainCamera.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x;
		levaTacka=-desnaTacka;
		sirina=2*desnaTacka;

		StartCoroutine(PostaviVocke());
	}


	

	
	// Update is called once per frame
	void Update () {
	if (Input.GetKeyUp(KeyCode.Escape))
		Application.LoadLevel(0);
		if(Input.GetMouseButtonDown(0)){//klik mouse-om vrati se s tog mesta
			rez=RaycastFunct(Input.mousePosition);
		}
		
		// A point counts only when the release hits the same object whose name was recorded at the
		// press.
		if(Input.GetMouseButtonUp(0)&&rez!=string.Empty){
			string pom=RaycastFunct(Input.mousePosition);

			if(rez==pom){
				if(pom=="PraviDole"&&!zavrshio){
					brojPoenaDole++;
					if(brojPoenaDole<10)	
						StartCoroutine(PostaviVocke());
					else
					{	
						zavrshio=true;
						Application.LoadLevel(0);
					}
				}
				if(pom=="PraviDole2"&&!zavrshio){
					brojPoenaDole++;
					  		if(brojPoenaDole<10)	
						StartCoroutine(PostaviVocke());
						else
						{	
							zavrshio=true;
                                                      Application.LoadLevel(0);
						}
				}
				
			}
		}
		
	}
	private IEnumerator PostaviVocke(){
		NapuniListu();
		PostaviTeksture2();
		int brojDelova=2;
		

		
			PoredjajNevidljive();
		
		// Every piece is parked far away first, so its position from the last round does not block
		// the free-space checks in NamestiDeo.
		Vector3 pom=new Vector3(1000,1000,0);
        	LazniDole[0].transform.position=pom;
      		LazniDole[1].transform.position=pom;
       		LazniDole[2].transform.position=pom;
        	LazniDole[3].transform.position=pom;
		LazniDole[4].transform.position=pom;
        	PraviDole.transform.position=pom;
        	PraviGore.transform.position=pom;

		int daLiPravi=UnityEngine.Random.Range(0,100);
		if(daLiPravi<101){//Pozitivan slucaj
			float pauza=0.01f;

                	// Each piece is fully placed before the next starts, so later pieces avoid the
                	// spots already taken.
                	yield return StartCoroutine(NamestiDeo(LazniDole[2],false));
			yield return new WaitForSeconds(pauza);
 	               yield return StartCoroutine(NamestiDeo(LazniDole[1],false));
			yield return new WaitForSeconds(pauza);
						yield return StartCoroutine(NamestiDeo(PraviGore,false));
						yield return new WaitForSeconds(pauza);
		                yield return StartCoroutine(NamestiDeo(PraviDole,false));
						yield return new WaitForSeconds(pauza);
						yield return StartCoroutine(NamestiDeo(LazniDole[0],false));
						yield return new WaitForSeconds(pauza);
						yield return StartCoroutine(NamestiDeo(LazniDole[3],false));
						yield return new WaitForSeconds(pauza);
						yield return StartCoroutine(NamestiDeo(LazniDole[4],false));
		}
		
	}
	private void NapuniListu(){
		int visina=5;
		int sirina=5;
		
		// Refilled with 0 to 24 every round, so the same grid cell can be drawn again in a later
		// round.
		lista.RemoveRange(0,lista.Count);

		for(int i=0;i<sirina*visina;i++){
			lista.Add(i);
		}

	}
	private void PostaviNaMaterijal(int red,int kolona,int materijal){
		
		// Loads the texture at resource path "row/column", for example "2/3".
		texture[materijal]=Resources.Load(""+red+"/"+kolona)as Texture;

		Materiali[materijal].mainTexture=texture[materijal];
		
	}


	private void PostaviTeksture2(){
		int red,kolona;//vrednosti u kojima se tekst prvi iscrtava
		
		int random=Random.Range(0,lista.Count);
		int pom=(int)lista[random];
		lista.RemoveAt(random);

		// The cell index is split into row and column; for example 13 gives row 2, column 3.
		red=pom/5;
		kolona=pom%5;
      		PostaviNaMaterijal(red,kolona,0);

		
		// The integer Random.Range excludes its upper bound, so the shift is 1 to 4 and the
		// wrapped row always differs from the first. For example, row 3 plus 4 is 7, which wraps
		// to 2.
		int Hred=red+Random.Range(1,5);
		if(Hred>4)Hred-=5;
		PostaviNaMaterijal(Hred,kolona,1);
		
		int Hkol=kolona+Random.Range(1,5);
		if(Hkol>4)Hkol-=5;
		PostaviNaMaterijal(red,Hkol,2);

	}
	
	
	private void PoredjajNevidljive(){
		for(int i=0;i<NevidljiviDole.transform.childCount;i++){
			NevidljiviDole.transform.GetChild(i).transform.position=new Vector3(Random.Range(-sirina/2,sirina/2),Random.Range(-12.7f,12.7f),0);
		}
	}
	private IEnumerator NamestiDeo(GameObject pom,bool gore){
		// A random radius is used for the free-space test and, less 0.3, for the piece's scale.
		float r=Random.Range(2.0f,5.5f);
		bool namesteno=false;
		float offsetVis=2.54f,pozVis;
		if(gore)
			pozVis=-12.7f;
		else
		pozVis=-12.7f;
		
		float pozSirina=levaTacka,offsetSir=sirina/10;
		// Scans 10 columns from the left edge in steps of a tenth of the width. In each column it
		// tests 10 heights from -10.16 up to 12.7 in steps of 2.54, and the first point with no
		// collider inside the radius gets the piece.
		for(int i=0;i<10;i++){
			for(int j=0;j<10;j++){
				
				if(!namesteno){
					pozVis+=offsetVis;
					namesteno=!Physics.CheckSphere(new Vector3(pozSirina,pozVis,0),r);
					if(namesteno){
						pom.transform.position=new Vector3(pozSirina,pozVis,0);
						pom.transform.localScale=new Vector3(r-0.3f,r-0.3f,1);
						pom.transform.Rotate(0,0,Random.Range(0f,359f));
					}
				}
			}
			if(!namesteno){
				pozSirina+=offsetSir;
			if(gore)
				pozVis=-12.7f;
			else
			pozVis=-12.7f;
			}

		}
		if(!namesteno){
			
			 pozSirina=levaTacka;//kvadrat do sad nij iskvadrirao..postavi nova random mesta
			if(gore)
				pozVis=-12.7f;
			else
			pozVis=-12.7f;
			// When no point is free at this radius, the search starts again with a new random
			// radius. The caller does not wait for this restart.
			StartCoroutine(NamestiDeo(pom,gore));
		}

		

		yield return null;
	}



	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit output;
		
		Ray ray=Camera.mainCamera.ScreenPointToRay(tach+Vector3.forward*4.71f);

		// Returns the name of the first object hit within 30 units, or an empty string when
		// nothing is hit.
		if(Physics.Raycast(ray,out output,30)){
			return output.transform.name;
		}
			return string.Empty;
	}
	
	
}

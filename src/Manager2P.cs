/*
 * Runs a two-player tic-tac-toe game on one screen and keeps its win and draw counts in
 * PlayerPrefs. Update turns a press and release on the same collider into a move. Unesi writes the
 * move into Stanje, repaints the cells through PromeniPolja and checks for a finished game with
 * ProveriKrajIgre. A finished game starts SacekajIResetuj, which shows the result, updates and
 * saves the counts, waits, and then clears the board through Resetuj. Igrac1 is the shared turn
 * flag and carries over from one game to the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Manager2P : MonoBehaviour
{
	public GameObject TeksturaPoruka;
	public TextMesh PorukaText;
	
	public GameObject GornjiMulti,TurnZnak,SingleGornji,Singleplayer;

	public GameObject Poruka;
	public TextMesh[] Rezultati;
	private int brojPobedaX;
	private int brojPobedaO;
	private int brojNereseno;
	private bool PrviIgrac;
	/// <summary>
	/// Turn flag. True means X moves next and is written as 0 in Stanje; false means O, written as
	/// 1.
	/// </summary>
	private bool Igrac1;
	private bool igrac2;

	/// <summary>
	/// Win lines in the order ProveriKrajIgre tests them: rows at 0–2, columns at 3–5, then the two
	/// diagonals at 6 and 7.
	/// </summary>
	public GameObject[] Linije;
	private int brojPoteza;
	public GameObject[] Polja;
	public Material Iks;
	public Material Oks;
	public Material PraznoPolje;
	private Material save;
	/// <summary>
	/// Cells in row order, 0 to 8, holding -1 for empty, 0 for X and 1 for O.
	/// </summary>
	public int[] Stanje;
	bool KrajIgre;
	int[][] mat;
	
	/// <summary>
	/// Indexed by the "lokalizacija" PlayerPrefs value, so that value must stay in 0–26; Neresheno
	/// uses the same index.
	/// </summary>
	private string[] JePobedio = new string[27] {"wins!","wins!","Gagne!","Gewinnt!","Vince!","Gana!","Ganha!",
		"выигранный!","Kazanır!","Wygrywa!","Vyhrává!","wint!",
		"vinner!","je pobedio","je pobedio","nyeri!",
		"Vyhrá!","wins!","Victorii!","печели",
		"는 이긴다!","の勝ち！","κερδίζει","Vinder!","Voittaa!","Vinner!","Menang!"};
 	private string[] Neresheno 
		= new string[27] {"Draw","Draw","Match nul","Remis","Pareggio","Sorteo","Empate","обращает",
			"Berabere","Remis","Remíza","Gelijkspel","Oavgjort","Nerešeno","Neriješeno","Eldöntetlen","Remíza",
			"Draw","Remiză","равен резултат","무승부","引き分け","Ισοπαλία","Uafgjort","Tasapeli","Uavgjort","Seri"};
	
	/// <summary>
	/// Only the X key is checked. When it is missing, all three keys are written as 0 and the
	/// counts keep their default 0.
	/// </summary>
	void UcitajStatistiku()
	{
		if(PlayerPrefs.HasKey("brojPobedaXMulti"))
		{
			brojPobedaX = PlayerPrefs.GetInt("brojPobedaXMulti");
			brojPobedaO = PlayerPrefs.GetInt("brojPobedaOMulti");
			brojNereseno = PlayerPrefs.GetInt("brojNeresenoMulti");
		}
		else 
		{
			PlayerPrefs.SetInt("brojPobedaXMulti",0);
			PlayerPrefs.SetInt("brojPobedaOMulti",0);
			PlayerPrefs.SetInt("brojNeresenoMulti",0);
		}
		
		Rezultati[0].text = brojPobedaX.ToString();
		Rezultati[1].text = brojPobedaO.ToString();
		Rezultati[2].text = brojNereseno.ToString();
	}

	void SacuvajStatistiku()
	{
		PlayerPrefs.SetInt("brojPobedaXMulti", brojPobedaX);
		PlayerPrefs.SetInt("brojPobedaOMulti", brojPobedaO);
		PlayerPrefs.SetInt("brojNeresenoMulti", brojNereseno);
	}
	
	void Start()
	{
		UcitajStatistiku();
		// Stanje is built here, before Resetuj(1), because that method's loop reads all nine
		// cells.
		Stanje = new int[9];
		for(int i=0;i<9;i++)
		{
			Stanje[i] = -1;
		}
		mat = new int[3][];
		for(int i=0;i<3;i++){
			mat[i]= new int[3];
		}
		// Random.Range(0, 100) returns 0–99, so a < 50 makes X open about half the time. Otherwise
		// Igrac1 keeps its default false and O opens.
		int a = Random.Range(0,100);
		if(a<50){
			PrviIgrac = true;
			Igrac1 = true;
		}
		Resetuj(1);
	}


	/// <summary>
	/// rez selects the outcome: 1 is an O win, 2 a draw and 3 an X win. t is how many seconds the
	/// message stays up.
	/// </summary>
	IEnumerator SacekajIResetuj(float t, int rez)
	{
		// Blocks board clicks until Resetuj, so the finished board can't be scored again.
		KrajIgre = true;
		switch (rez){
		case 1:
			// The win text is padded with spaces and left-aligned while TeksturaPoruka shows the
			// winner's mark. The draw text is centred over the empty-cell material.
			PorukaText.text ="          "+ JePobedio[PlayerPrefs.GetInt("lokalizacija")];
			PorukaText.alignment =TextAlignment.Left;
	 		TeksturaPoruka.renderer.material = Oks;
			brojPobedaO++;
			break;
		case 2:
			PorukaText.text = Neresheno[PlayerPrefs.GetInt("lokalizacija")];
			PorukaText.alignment =TextAlignment.Center;
			TeksturaPoruka.renderer.material = PraznoPolje;
			brojNereseno++;
			break;
		case 3:
			PorukaText.text ="          "+ JePobedio[PlayerPrefs.GetInt("lokalizacija")];
			PorukaText.alignment =TextAlignment.Left;
			TeksturaPoruka.renderer.material = Iks;
			brojPobedaX++;
			break;
		}


		Rezultati[0].text = brojPobedaX.ToString();
		Rezultati[1].text = brojPobedaO.ToString();
		Rezultati[2].text = brojNereseno.ToString();

		SacuvajStatistiku();



		Poruka.SetActive(true);
	
		yield return new WaitForSeconds(t);

		Poruka.SetActive(false);

		// Resetuj clears the board and KrajIgre but keeps Igrac1, so the player who would have
		// moved next opens the new game.
		Resetuj(0);
	}
//Proverava da li je igrac sa datom vrednoscu ispunio uslov za pobedu u nekom od 8 slucajeva
//	 i ako je pobedio metoda vraca true
	public bool ProveriKrajIgre(int vrednost)
	{
		// Each test needs all three cells to equal vrednost, so empty cells (-1) never match when
		// vrednost is 0 or 1. When a move completes two lines, only the first one found is shown.
		if(Stanje[0] == Stanje[1]&& Stanje[1] == Stanje[2] && Stanje[2] == vrednost)
		{
				Linije[0].SetActive(true);
				return true;
		}
		else if(Stanje[3] == Stanje[4]  && Stanje[4] == Stanje[5] && Stanje[5] == vrednost)
		{
			Linije[1].SetActive(true);
				return true;
		}
		else if(Stanje[6] == Stanje[7] && Stanje[7] == Stanje[8] && Stanje[8] == vrednost)
		{
			Linije[2].SetActive(true);
				return true;
		}
		else if(Stanje[0] == Stanje[3] && Stanje[3] == Stanje[6] && Stanje[6] == vrednost)
		{
			Linije[3].SetActive(true);
				return true;
		}
		else if(Stanje[1] == Stanje[4]  && Stanje[4] == Stanje[7] && Stanje[7] == vrednost)
		{
			Linije[4].SetActive(true);
				return true;
		}
		else if(Stanje[2] == Stanje[5] && Stanje[5] == Stanje[8] && Stanje[8] == vrednost)
		{
			Linije[5].SetActive(true);
				return true;
		}
		else if(Stanje[0] == Stanje[4] && Stanje[4] == Stanje[8] && Stanje[8] == vrednost)
		{
			Linije[6].SetActive(true);
				return true;
		}
		else if(Stanje[2] == Stanje[4] && Stanje[4] == Stanje[6] && Stanje[6] == vrednost)
		{
			Linije[7].SetActive(true);
				return true;
		}
		return false;
	}

	void Unesi(int polje, int igrac)
	{//igrac-koji je igrac, tip polje-koje je polje kliknuto 
		if(KrajIgre) return;
		
		// An igrac of 0 writes X and hands the turn to O; any other value writes O and hands the
		// turn to X.
		if(igrac==0){
			Stanje[polje]=0;
			Igrac1 = false;
		}
		else{
			Stanje[polje]=1;
			Igrac1 = true;
		}
		

		PromeniPolja();
		
		brojPoteza++;
		// X is tested before O, and both before the draw. A ninth move that completes a line
		// therefore scores as a win, not a draw.
		if(ProveriKrajIgre(0))
		{
			StartCoroutine(SacekajIResetuj(2,3));
		}
		else if(ProveriKrajIgre(1))
		{
			StartCoroutine(SacekajIResetuj(2, 1));
		}
		else if(brojPoteza == 9)
		{
			StartCoroutine(SacekajIResetuj(2, 2));
		}
	}
	public void Resetuj(int tez)
	{
		// After Start, Stanje has nine cells. The loop also hides Linije 0–7 and skips index 8,
		// because there are eight win lines.
		if(Stanje.Length > 4)
		{
			for(int i=0;i<9;i++)
			{
				Stanje[i] = -1;
				Polja[i].renderer.material = PraznoPolje;
				if(i != 8 )
				Linije[i].SetActive(false);
				
				
			}
		}
					brojPoteza = 0;
					KrajIgre = false;
	
	Rezultati[0].text = brojPobedaX.ToString();
	Rezultati[1].text = brojPobedaO.ToString();
	Rezultati[2].text = brojNereseno.ToString();
	if(Igrac1)
	{
			TurnZnak.renderer.material = Iks;
	}
	else 
	{
			TurnZnak.renderer.material = Oks;
	}

	}


	/// <summary>
	/// Paints only occupied cells; empty cells keep the material that Resetuj gave them.
	/// </summary>
	private void PromeniPolja(){
		for(int i=0;i<9;i++){
			if(Stanje[i]==0){
				Polja[i].renderer.material = Iks;
			}
			else if(Stanje[i]==1){
				Polja[i].renderer.material = Oks;
			}
		}
		
		
		if(Igrac1)
		{
			TurnZnak.renderer.material = Iks;
		}
		else 
		{
			TurnZnak.renderer.material = Oks;
		}
	}
	string rez = string.Empty;
	void Update()
	{
	
		if(Input.GetMouseButtonDown(0)){


	rez = RaycastFunct(Input.mousePosition);
}

// A click counts only when the press and the release hit the same object, so dragging off a cell
// cancels it. A cell also has to be empty to take a move.
if(Input.GetMouseButtonUp(0)){
				if(rez != string.Empty)
			{
			
							string rez1 = RaycastFunct(Input.mousePosition);
				if(rez == rez1 )
				{
					if(rez1 == "Polje0" && Stanje[0] == -1)
					{
						if(Igrac1)
						{	Unesi(0,0);
						}
						
						else
						{	Unesi(0,1);
						}
						
					}
						if(rez1 == "Polje1" && Stanje[1] == -1)
						{
							if(Igrac1){
								Unesi(1,0);
							}
							else
							{
								Unesi(1,1);
							}
						}
						if(rez1 == "Polje2" && Stanje[2] == -1)
						{
							if(Igrac1)
							{	Unesi(2,0);
							}
							else
							{	Unesi(2,1);
							}
						}
						if(rez1 == "Polje3" && Stanje[3] == -1)
						{
							if(Igrac1)
							{	Unesi(3,0);
							}
							else
							{	Unesi(3,1);
							}
						}
						if(rez1 == "Polje4" && Stanje[4] == -1)
						{
							if(Igrac1)
							{	Unesi(4,0);
							}
							else
							{	Unesi(4,1);
							}
						}
						if(rez1 == "Polje5" && Stanje[5] == -1)
						{
							if(Igrac1)
							{	Unesi(5,0);
							}
							else
							{	Unesi(5,1);
							}
						}
						if(rez1 == "Polje6" && Stanje[6] == -1)
						{
							if(Igrac1)
							{	Unesi(6,0);
							}
							else
							{	Unesi(6,1);
							}
						}
						if(rez1 == "Polje7" && Stanje[7] == -1)
						{
							if(Igrac1)
							{	Unesi(7,0);
							}
							else
							{	Unesi(7,1);
							}
						}
						if(rez1 == "Polje8" && Stanje[8] == -1)
						{
							if(Igrac1)
							{	Unesi(8,0);
							}
							else
							{	Unesi(8,1);
							}
						}
						
					// Switches to single-player. The single-player objects are shown and asked
					// through SendMessage to reset and reload their statistics, and then this
					// object is deactivated.
					if(rez1 == "1PL"){
						Poruka.SetActive(false);
						GornjiMulti.SetActive(false);
						Singleplayer.SetActive(true);
						SingleGornji.SetActive(true);
						Singleplayer.SendMessage("Resetuj",1,SendMessageOptions.DontRequireReceiver);
						Singleplayer.SendMessage("UcitajStatistiku",SendMessageOptions.DontRequireReceiver);
						
						gameObject.SetActive(false);
						
					}

				}
			}
			
	}
	}
	
	string RaycastFunct(Vector3 tach)
		{
			
	RaycastHit hit;
		// Casts up to 30 units from the main camera through the pointer. It returns the name of
		// the hit object, or an empty string on a miss.
		Ray ray = Camera.mainCamera.ScreenPointToRay( tach + Vector3.forward * 4.71f );
		// the 'mainCamera', not just 'camera'
		if ( Physics.Raycast(ray, out hit, 30) )
		{
			return hit.transform.name;
		}
	
		return string.Empty;			
	}
}

/*
 * Runs a single-player tic-tac-toe game against a bot on a 3x3 board held in Stanje, and keeps win
 * and draw statistics in PlayerPrefs. Update turns a press and release on the same collider into
 * one of three actions: a human X move through Unesi, a difficulty change through Resetuj, or a
 * hand-off to the Multiplayer object. Unesi places X, redraws the cells, and then either ends the
 * round or lets BotIgra answer. BotIgra runs a chain of strategy methods whose length and skip
 * chances depend on Tezina. A finished round goes through the SacekajIResetuj coroutine, which
 * counts the result, saves statistics, shows the message for a while and then calls Resetuj, which
 * may let the bot open the next round.
 */
using UnityEngine;
using System.Collections;
using System;

public class Manager : MonoBehaviour {

    /// <summary>
    /// Result icon whose material SacekajIResetuj swaps to Oks, PraznoPolje or Iks, depending on
    /// the outcome.
    /// </summary>
    public GameObject TeksturaPoruka;
    public TextMesh PorukaText;

    /// <summary>
    /// Gates board clicks in Update; it is false from the moment a result is recorded until Resetuj
    /// has run after the message delay.
    /// </summary>
    bool mozeDaIgra = true;

    /// <summary>
    /// Finished rounds this session; every third one calls DrugeReklame unless the "unlocked" key
    /// exists.
    /// </summary>
    int brojIgara = 0;

    /// <summary>
    /// Three labels that show X wins, O wins and draws, in that order.
    /// </summary>
    public TextMesh [] Rezultati;

    public GameObject GornjiSingle;
    public GameObject GornjiMulti;

    /// <summary>
    /// Marker that Resetuj moves onto Tezine[tez-1]; Tezine is ordered so index 0..3 matches Tezina
    /// 1..4.
    /// </summary>
    public GameObject Obelezi;
    public GameObject [] Tezine;

    public GameObject Multiplayer;
    
    public GameObject Poruka;

    /// <summary>
    /// X wins since the last difficulty change; at five, Tezina steps up one level (never past 4)
    /// and this count restarts, and the difficulty buttons also reset it.
    /// </summary>
    int brojPobedaNaTezini;
    //Statistika	
    int brojPobedaX = 0;
    int brojPobedaO = 0;
    int brojNereseno = 0;

    int brojPobedaXEasy = 0;
    int brojPobedaOEasy = 0;
    int brojNeresenoEasy = 0;

    int brojPobedaXMedium = 0;
    int brojPobedaOMedium = 0;
    int brojNeresenoMedium = 0;

    int brojPobedaXHard = 0;
    int brojPobedaOHard = 0;
    int brojNeresenoHard = 0;

    int brojPobedaXExpert = 0;
    int brojPobedaOExpert = 0;
    int brojNeresenoExpert = 0;
    //////////////////////////
    
    //Za singleplayer
    int Tezina = 1; //1.Easy   2.Medium  3.Hard   4.Expert

	
    bool BotPrvi;
    /// <summary>
    /// Set when O wins; it makes the next Resetuj give the bot the first move, and Resetuj then
    /// clears it.
    /// </summary>
    bool BotPobedio;
	
    bool Single = true;

    /// <summary>
    /// Eight win-line objects: rows at 0-2, columns at 3-5, the 0-4-8 diagonal at 6 and the 2-4-6
    /// diagonal at 7, matching the order in ProveriKrajIgre.
    /// </summary>
    public GameObject[] Linije;

    /// <summary>
    /// Marks placed this round by both sides; reaching 9 without a win counts as a draw.
    /// </summary>
    int brojPoteza;
    /// <summary>
    /// Nine cell objects in row-major order (index row*3+col), the same layout as Stanje.
    /// </summary>
    public GameObject[] Polja;



    //materijali

    public Material Iks;
    public Material Oks;
    public Material PraznoPolje;
    //-----------------



    //STANJE
    // 0 - X
    // 1 - O
    // -1 - prazno

    public int[] Stanje;

    /// <summary>
    /// Single slot filled by AnimateButton when a button is dimmed and read back when it is
    /// restored, so a second dim before a restore overwrites the first saved material.
    /// </summary>
    Material save;

    bool igraPrvi = true;

    bool Igrac1 = true;
    bool PoceoSingle;
    bool PoceoMulti;
    

    
	

    bool igrac2 = false;

    bool KrajIgre = false;



    //AI
    bool playedAttack = false;
    bool playedDefence = false;

    int[][] mat;

    /// <summary>
    /// Writes zero to all fifteen statistic keys; the in-memory counters and the labels are left as
    /// they are.
    /// </summary>
    void ResetujStatistiku(){
        PlayerPrefs.SetInt("brojPobedaX",0);
        PlayerPrefs.SetInt("brojPobedaO",0);
        PlayerPrefs.SetInt("brojNereseno",0);

        PlayerPrefs.SetInt("brojPobedaXEasy",0);
        PlayerPrefs.SetInt("brojPobedaOEasy",0);
        PlayerPrefs.SetInt("brojNeresenoEasy",0);
        PlayerPrefs.SetInt("brojPobedaXMedium",0);
        PlayerPrefs.SetInt("brojPobedaOMedium",0);
        PlayerPrefs.SetInt("brojNeresenoMedium",0);
        PlayerPrefs.SetInt("brojPobedaXHard",0);
        PlayerPrefs.SetInt("brojPobedaOHard",0);
        PlayerPrefs.SetInt("brojNeresenoHard",0);
        PlayerPrefs.SetInt("brojPobedaXExpert",0);
        PlayerPrefs.SetInt("brojPobedaOExpert",0);
        PlayerPrefs.SetInt("brojNeresenoExpert",0);
    }
    /// <summary>
    /// The presence of "brojPobedaX" stands for the whole set of keys; on a first run the fifteen
    /// keys are written as zero, the fields keep their zero defaults, and the totals are shown
    /// either way.
    /// </summary>
    public void  UcitajStatistiku() {
        if (PlayerPrefs.HasKey("brojPobedaX")){
            brojPobedaX = PlayerPrefs.GetInt("brojPobedaX");
            brojPobedaO = PlayerPrefs.GetInt("brojPobedaO");
            brojNereseno = PlayerPrefs.GetInt("brojNereseno");

            brojPobedaXEasy = PlayerPrefs.GetInt("brojPobedaXEasy");
            brojPobedaOEasy = PlayerPrefs.GetInt("brojPobedaOEasy");
            brojNeresenoEasy = PlayerPrefs.GetInt("brojNeresenoEasy");
            brojPobedaXMedium = PlayerPrefs.GetInt("brojPobedaXMedium");
            brojPobedaOMedium = PlayerPrefs.GetInt("brojPobedaOMedium");
            brojNeresenoMedium = PlayerPrefs.GetInt("brojNeresenoMedium");
            brojPobedaXHard = PlayerPrefs.GetInt("brojPobedaXHard");
            brojPobedaOHard = PlayerPrefs.GetInt("brojPobedaOHard");
            brojNeresenoHard = PlayerPrefs.GetInt("brojNeresenoHard");
            brojPobedaXExpert = PlayerPrefs.GetInt("brojPobedaXExpert");
            brojPobedaOExpert = PlayerPrefs.GetInt("brojPobedaOExpert");
            brojNeresenoExpert = PlayerPrefs.GetInt("brojNeresenoExpert");
        } else {
            PlayerPrefs.SetInt("brojPobedaX",0);
            PlayerPrefs.SetInt("brojPobedaO",0);
            PlayerPrefs.SetInt("brojNereseno",0);

            PlayerPrefs.SetInt("brojPobedaXEasy",0);
            PlayerPrefs.SetInt("brojPobedaOEasy",0);
            PlayerPrefs.SetInt("brojNeresenoEasy",0);
            PlayerPrefs.SetInt("brojPobedaXMedium",0);
            PlayerPrefs.SetInt("brojPobedaOMedium",0);
            PlayerPrefs.SetInt("brojNeresenoMedium",0);
            PlayerPrefs.SetInt("brojPobedaXHard",0);
            PlayerPrefs.SetInt("brojPobedaOHard",0);
            PlayerPrefs.SetInt("brojNeresenoHard",0);
            PlayerPrefs.SetInt("brojPobedaXExpert",0);
            PlayerPrefs.SetInt("brojPobedaOExpert",0);
            PlayerPrefs.SetInt("brojNeresenoExpert",0);
        }
        Rezultati[0].text = brojPobedaX.ToString();
        Rezultati[1].text = brojPobedaO.ToString();
        Rezultati[2].text = brojNereseno.ToString();
    } 

    /// <summary>
    /// Writes all fifteen counters back to PlayerPrefs; SacekajIResetuj calls it once per finished
    /// round.
    /// </summary>
    void SacuvajStatistiku() {
        
            PlayerPrefs.SetInt("brojPobedaX",brojPobedaX);
            PlayerPrefs.SetInt("brojPobedaO",brojPobedaO);
            PlayerPrefs.SetInt("brojNereseno",brojNereseno);

            PlayerPrefs.SetInt("brojPobedaXEasy",brojPobedaXEasy);
            PlayerPrefs.SetInt("brojPobedaOEasy",brojPobedaOEasy);
            PlayerPrefs.SetInt("brojNeresenoEasy",brojNeresenoEasy);
            PlayerPrefs.SetInt("brojPobedaXMedium",brojPobedaXMedium);
            PlayerPrefs.SetInt("brojPobedaOMedium",brojPobedaOMedium);
            PlayerPrefs.SetInt("brojNeresenoMedium",brojNeresenoMedium);
            PlayerPrefs.SetInt("brojPobedaXHard",brojPobedaXHard);
            PlayerPrefs.SetInt("brojPobedaOHard",brojPobedaOHard);
            PlayerPrefs.SetInt("brojNeresenoHard",brojNeresenoHard);
            PlayerPrefs.SetInt("brojPobedaXExpert",brojPobedaXExpert);
            PlayerPrefs.SetInt("brojPobedaOExpert",brojPobedaOExpert);
            PlayerPrefs.SetInt("brojNeresenoExpert",brojNeresenoExpert);
    }

    /// <summary>
    /// Both arrays have 27 entries at matching positions and are indexed by the PlayerPrefs value
    /// "lokalizacija", which must lie in 0..26.
    /// </summary>
    string[] JePobedio = {"wins!","wins!","Gagne!","Gewinnt!","Vince!", "Gana!", "Ganha!", "выигранный!", "Kazanır!", "Wygrywa!", "Vyhrává!", "wint!", "vinner!",  "je pobedio", "je pobedio", "nyeri!", "Vyhrá!", "wins!", "Victorii!", "печели", "는 이긴다!", "の勝ち！", "κερδίζει", "Vinder!", "Voittaa!", "Vinner!", "Menang!"};
    string[] Neresheno = {"Draw","Draw","Match nul","Remis","Pareggio","Sorteo","Empate","обращает","Berabere","Remis","Remíza","Gelijkspel","Oavgjort","Nerešeno","Neriješeno","Eldöntetlen","Remíza","Draw","Remiză","равен резултат","무승부","引き分け","Ισοπαλία","Uafgjort","Tasapeli","Uavgjort","Seri"};


    /// <summary>
    /// Loads statistics, clears the board to -1, and gives the bot the opening move with 30%
    /// chance: Random.Range(0,100) on ints yields 0..99, so v&lt;30 covers 30 of 100 values.
    /// </summary>
    void Start (){

        UcitajStatistiku();

        Stanje = new int[9];
        for (int i = 0; i < 9; i++) {
            Stanje[i] = -1;
        }
        mat = new int[3][]; 
        for (int i = 0; i < 3; ++i) {
            mat[i] = new int[3];
        }
        int v = UnityEngine.Random.Range(0,100);
        if (v<30) {
            BotPrvi = true;
            BotIgra();

        }
    }
    
    
    


    string rez = string.Empty;

    /// <summary>
    /// Completes a line for O. red is the row for pravac 1 or the column for pravac 2; pravac 3 is
    /// cells 0,4,8 and pravac 4 is cells 2,4,6, where red is ignored. PlayAttack only calls this
    /// when the line holds two O and one empty cell, so one cell is written: for example, row 1 =
    /// [1,-1,1] sets Stanje[4]=1.
    /// </summary>
    public void Pobedi(int red, int pravac) {
        switch(pravac){
        case 1:
            for (int i = 0; i < 3; i++) {
                if (Stanje[red*3+i] == -1) {
                    Stanje[red*3+i]=1;
                } 
            }
            break;
        case 2:
            for (int i = 0; i < 3; i++) {
                if (Stanje[i*3+red] == -1) {
                    Stanje[i*3+red]=1;
                }
            }
            break;
        case 3:
            if (Stanje[0] == -1) {
                    Stanje[0] =1;
                } else if (Stanje[4] == -1) {
                    Stanje[4] =1;
                } else {
                    Stanje[8] =1;
                }
            break;
        case 4:
            if (Stanje[2] == -1) {
                    Stanje[2] =1;
                } else if (Stanje[4] == -1) {
                    Stanje[4] =1;
                } else {
                    Stanje[6] =1;
                } 
            break;
        }
    }

    /// <summary>
    /// Chooses cells exactly as Pobedi does; PlayDefence calls it when a line holds two X and one
    /// gap, so O goes into that gap.
    /// </summary>
    public void Brani(int red, int pravac){
        switch(pravac){
        case 1:
            for (int i = 0; i < 3; i++) {
                if (Stanje[red*3+i] == -1) {
                    Stanje[red*3+i]=1;
                } 
            }
            break;
        case 2:
            for (int i = 0; i < 3; i++) {
                if (Stanje[i*3+red] == -1) {
                    Stanje[i*3+red]=1;
                }
            }
            break;
        case 3:
            if (Stanje[0] == -1) {
                    Stanje[0] =1;
                } else if (Stanje[4] == -1) {
                    Stanje[4] =1;
                } else {
                    Stanje[8] =1;
                }
            break;
        case 4:
            if (Stanje[2] == -1) {
                    Stanje[2] =1;
                } else if (Stanje[4] == -1) {
                    Stanje[4] =1;
                } else {
                    Stanje[6] =1;
                } 
            break;
        }
    }

    public void OdigrajPotez(int x, int y) {
    
    } 

    /// <summary>
    /// Skips the attack with a chance that depends on Tezina: Easy 40%, Medium 20%, Hard 10%, and
    /// Expert never skips. Each O scores +1 and each X scores -1, so a three-cell line scores 2
    /// only with two O and one empty cell. For example, row [1,0,1] scores 1 and is ignored.
    /// </summary>
    public bool PlayAttack() {
        int igrac = UnityEngine.Random.Range(0,100);
        if (Tezina==1 && igrac < 40) {
            return false;
        } else if(Tezina==2 && igrac < 20) {
            return false;
        } else if(Tezina==3 && igrac < 10) {
            return false;
        }
        int br1 = 0;
        int br2 = 0;
        int br3 = 0;
        int br4 = 0;
        // Each pass scores row i (br1) and column i (br2), and resets both afterwards; br3 and br4
        // keep adding across all three passes for the two diagonals.
        for (int i = 0; i < 3; i++) {
            for (int j = 0; j < 3; j++) {
                if (Stanje[i*3+j] == 1){
                    br1++;
                } else if (Stanje[i*3+j] == 0){
                    br1--;
                }

                if (Stanje[j*3+i] == 1) {
                    br2++;
                } else if (Stanje[j*3+i] == 0) {
                    br2--;
                }
            }

            // Row i is tested before column i, and lower i before higher, so the first winning
            // line found in that order is taken.
            if (br1 == 2) {
                Pobedi(i,1);
                return true;
            }
            if (br2 == 2) {
                Pobedi(i,2);
                return true;
            }
            br1 = 0;
            br2 = 0;
            if (Stanje[i*3+i] == 1) {
                br3++;
            } else if (Stanje[i*3+i] == 0) {
                br3--;
            }
            // Mathf.Abs(i-2) gives 2,1,0 for i=0,1,2, so this reads cells 2, 4 and 6 of the
            // anti-diagonal.
            if (Stanje[i*3+Mathf.Abs(i-2)] == 1) {
                br4++;
            } else if (Stanje[i*3+Mathf.Abs(i-2)] == 0) {
                br4--;
            }

        }
        // Diagonals are checked only after all rows and columns, so a row or column win is
        // preferred over a diagonal one.
        if (br3 == 2) {
            Pobedi(10,3);
            return true;
        }
        if (br4 == 2) {
            Pobedi(10,4);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Uses the same skip rates and scan as PlayAttack, with the signs swapped: X scores +1 and O
    /// scores -1, so a score of 2 marks two X and a gap, which Brani fills with O. Because BotIgra
    /// tries attack first, a winning move beats a block.
    /// </summary>
    public bool PlayDefence() {
        
        bool ok = true;
        int igrac = UnityEngine.Random.Range(0,100);
        if (Tezina==1 && igrac < 40) {
            return false;
        } else if(Tezina==2 && igrac < 20) {
            return false;
        } else if(Tezina==3 && igrac < 10) {
            return false;
        }
        int br1 = 0;
        int br2 = 0;
        int br3 = 0;
        int br4 = 0;
        for (int i = 0; i < 3; i++) {
            for (int j = 0; j < 3; j++) {
                if (Stanje[i*3+j] == 0){
                    br1++;
                } else if (Stanje[i*3+j] == 1){
                    br1--;
                }

                if (Stanje[j*3+i] == 0) {
                    br2++;
                } else if (Stanje[j*3+i] == 1) {
                    br2--;
                }
            }
            if (br1 == 2) {
                Brani(i,1);
                return true;
            }
            if (br2 == 2) {
                Brani(i,2);
                return true;
            }
            if (Stanje[i*3+i] == 0) {
                br3++;
            } else if (Stanje[i*3+i] == 1) {
                br3--;
            }
            if (Stanje[i*3+Mathf.Abs(i-2)] == 0) {
                br4++;
            } else if (Stanje[i*3+Mathf.Abs(i-2)] == 1) {
                br4--;
            }
            // Here the reset follows the diagonal tallies, which is harmless because br3 and br4
            // are separate counters.
            br1 = 0;
            br2 = 0;
        }
        if (br3 == 2) {
            Brani(10,3);
            return true;
        }
        if (br4 == 2) {
            Brani(10,4);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Skips with 60% chance on Easy, 30% on Medium, and 10% on Hard and Expert; otherwise it takes
    /// cell 4 when it holds neither mark.
    /// </summary>
    public bool PlayCenter () {
        int igrac = UnityEngine.Random.Range(0,100);
        if (Tezina==1 && igrac < 60) {
            return false;
        } else if(Tezina==2 && igrac < 30) {
            return false;
        } else if(Tezina==3 && igrac < 10) {
            return false;
        } else if(Tezina==4 && igrac < 10) {
            return false;
        }
        if (Stanje[4] != 0 && Stanje[4] != 1) {
            Stanje[4] = 1;
            return true;
        } else {
            return false;
        }
    }
	
	
	
    /// <summary>
    /// Skips with 60% chance on Easy, 30% on Medium, 10% on Hard, and never on Expert. The same
    /// roll igrac then picks the reply; for example, on Hard a roll of 25 passes the skip test but
    /// is not above 30, so the corner branch runs.
    /// </summary>
    public bool PlayDiagonal() {
        int igrac = UnityEngine.Random.Range(0,100);
        if (Tezina==1 && igrac < 60) {
            return false;
        } else if(Tezina==2 && igrac < 30) {
            return false;
        } else if(Tezina==3 && igrac < 10) {
            return false;
        }
        // When X holds both ends of either diagonal, a roll above 30 takes the first free edge
        // cell (1,3,5,7); otherwise it takes a corner.
        if ((Stanje[0]==0 && Stanje[8]==0) || (Stanje[2]==0 && Stanje[6] == 0)) {
            if (igrac>30) {
                if (Stanje[1]== -1) {
                    Stanje[1] =1;
                    return true;
                } else if (Stanje[3]== -1) {
                    Stanje[3] =1;
                    return true;
                } else if (Stanje[5]== -1) {
                    Stanje[5] =1;
                    return true;
                } else if (Stanje[7]== -1) {
                    Stanje[7] =1;
                    return true;
                } else {
                    return false;
                }
            } else {
                // Corner preference is 8, 2, 6, 0, but cell 8 is passed over while X holds cell 5.
                if (Stanje[8] == -1 && Stanje[5]!=0) {
                    Stanje[8] = 1;
                    return true;
                } else if (Stanje[2] == -1) {
                    Stanje[2] = 1;
                    return true;
                } else if (Stanje[6] == -1) {
                    Stanje[6] = 1;
                    return true;
                } else if (Stanje[0] == -1) {
                    Stanje[0] = 1;
                    return true;
                } else {
                    return false;
                }
            }
        } else {
            if (Stanje[8] == -1 && Stanje[5]!=0) {
                Stanje[8] = 1;
                return true;
            } else if (Stanje[2] == -1) {
                Stanje[2] = 1;
                return true;
            } else if (Stanje[6] == -1) {
                Stanje[6] = 1;
                return true;
            } else if (Stanje[0] == -1) {
                Stanje[0] = 1;
                return true;
            } else {
                return false;
            }
        }
    }

    /// <summary>
    /// Collects the indices of empty cells at the front of prazna and picks one; the int Range
    /// excludes its upper bound, so kord is in 0..br-1. For example, with cells 2, 5 and 7 empty,
    /// br=3 and kord picks one of those three.
    /// </summary>
    public void PlayRandom () {
        int br = 0;
        int[] prazna = new int[9];
        for (int i = 0; i < 9; i++) {
            if (Stanje[i] == -1) {
                prazna[br] = i;
                br++;
            }
        }
        int kord = UnityEngine.Random.Range(0,br);
        Stanje[prazna[kord]] = 1;
    }

    /// <summary>
    /// Each strategy returns false when it is skipped or finds nothing, which passes the turn to
    /// the next one; PlayRandom is the last resort. Hard and Expert share the same chain and differ
    /// only in the skip rates inside the methods.
    /// </summary>
    public void BotIgra() {
        switch(Tezina){
        case 1:
            if(!PlayAttack()) {
                if(!PlayDefence()){
                    PlayRandom();
                }
            }
            break;
        case 2:    
            if(!PlayAttack()) {
                if(!PlayDefence()){ 
                    if(!PlayCenter()) {
                        PlayRandom();
                    }
                }
            }
            break;
        case 3:
            if(!PlayAttack()) {
                if(!PlayDefence()){
                    if(!PlayCenter()) {
                        if(!PlayDiagonal()) {
                            PlayRandom();
                        }
                    }
                }
            }
            break;
        case 4:
            if(!PlayAttack()){
                if(!PlayDefence()){
                    if(!PlayCenter()) {
                        if(!PlayDiagonal()) {
                            PlayRandom();
                        }
                    }
                }
            }
            break;
        }
        

        PromeniPolja();
        brojPoteza++;
        // An O line ends the round as a bot win; otherwise a ninth mark means a draw. When the bot
        // opens, it places the ninth mark, so the draw is detected here.
        if (ProveriKrajIgre(1)) {
            BotPobedio = true;
            // A coroutine runs synchronously up to its first yield, so clicks are locked and
            // counters updated before BotIgra returns.
            StartCoroutine(SacekajIResetuj(2,1));
        } else if (brojPoteza == 9) {
            StartCoroutine(SacekajIResetuj(2,2));
        }
    }

    /// <summary>
    /// Calls the method "reklame2" on the current Android activity through the UnityPlayer class;
    /// the using blocks dispose the JNI references, and this only works on Android.
    /// </summary>
    IEnumerator DrugeReklame() {
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
                obj_Activity.Call("reklame2");
            }
        }
        yield return null;    
    }

    /// <summary>
    /// rez selects the outcome: 1 is an O win, 2 a draw, 3 an X win. The message stays up for t
    /// seconds before the board is reset.
    /// </summary>
    IEnumerator SacekajIResetuj(float t, int rez) {
        
        mozeDaIgra = false;

        switch(rez){
        case 1:
            // Win text is padded with leading spaces and left-aligned, while draw text is centred.
            PorukaText.text = "          "+JePobedio[PlayerPrefs.GetInt("lokalizacija")];
            PorukaText.alignment = TextAlignment.Left;
            TeksturaPoruka.renderer.material = Oks;
            brojPobedaO++;
            switch(Tezina){
                case 1:
                    brojPobedaOEasy++;
                    break;
                case 2:
                    brojPobedaOMedium++;
                    break;
                case 3:
                    brojPobedaOHard++;
                    break;
                case 4:
                    brojPobedaOExpert++;
                    break;
            }
            break;
        case 2:
            PorukaText.text = Neresheno[PlayerPrefs.GetInt("lokalizacija")];
            PorukaText.alignment = TextAlignment.Center;
            TeksturaPoruka.renderer.material = PraznoPolje;
            brojNereseno++;
            switch(Tezina){
                case 1:
                    brojNeresenoEasy++;
                    break;
                case 2:
                    brojNeresenoMedium++;
                    break;
                case 3:
                    brojNeresenoHard++;
                    break;
                case 4:
                    brojNeresenoExpert++;
                    break;
            }
            break;
        case 3:
            PorukaText.text = "          "+JePobedio[PlayerPrefs.GetInt("lokalizacija")];
            PorukaText.alignment = TextAlignment.Left;
            TeksturaPoruka.renderer.material = Iks;
            brojPobedaX++;
            switch(Tezina){
                case 1:
                    brojPobedaXEasy++;
                    break;
                case 2:
                    brojPobedaXMedium++;
                    break;
                case 3:
                    brojPobedaXHard++;
                    break;
                case 4:
                    brojPobedaXExpert++;
                    break;
            }
            // For example, a fifth X win on Medium raises Tezina to 3, and the Resetuj(Tezina)
            // below then moves the marker to Hard.
            brojPobedaNaTezini++;
            if(brojPobedaNaTezini >= 5 && Tezina != 4){
                Tezina+=1;
                brojPobedaNaTezini = 0;
            }
            break;
        }
        
        Rezultati[0].text = brojPobedaX.ToString();
        Rezultati[1].text = brojPobedaO.ToString();
        Rezultati[2].text = brojNereseno.ToString();

        SacuvajStatistiku();

        Poruka.SetActive(true);
        yield return new WaitForSeconds(t);
        Poruka.SetActive(false);
        brojIgara++;
        // Fires after the 3rd, 6th, 9th and further rounds.
        if (brojIgara % 3 == 0 && !PlayerPrefs.HasKey("unlocked")) {
                StartCoroutine(DrugeReklame());
        }
       
        // Resetuj gets the possibly raised Tezina; clicks are re-enabled only after any bot
        // opening move inside Resetuj has been played.
        Resetuj(Tezina);
        mozeDaIgra = true;
        
    }

    

    /// <summary>
    /// Reports whether vrednost (0 for X, 1 for O) fills a line, checking rows, then columns, then
    /// diagonals. Only the first complete line found has its object shown.
    /// </summary>
    public bool ProveriKrajIgre(int vrednost) {
        if (Stanje[0] == Stanje[1] && Stanje[1]==Stanje[2] && Stanje[2] == vrednost) {
            Linije[0].SetActive(true);
            return true;
        } else if (Stanje[3]==Stanje[4] && Stanje[4]==Stanje[5] && Stanje[5]==vrednost) {
            Linije[1].SetActive(true);
            return true;
        } else if (Stanje[6]==Stanje[7] && Stanje[7]==Stanje[8] && Stanje[8]==vrednost) {
            Linije[2].SetActive(true);
            return true;
        } else if (Stanje[0]==Stanje[3] && Stanje[3]==Stanje[6] && Stanje[6]==vrednost) {
            Linije[3].SetActive(true);
            return true;
        } else if (Stanje[1]==Stanje[4] && Stanje[4]==Stanje[7] && Stanje[7]==vrednost) {
            Linije[4].SetActive(true);
            return true;
        } else if (Stanje[2]==Stanje[5] && Stanje[5]==Stanje[8] && Stanje[8]==vrednost) {
            Linije[5].SetActive(true);
            return true;
        } else if (Stanje[0]==Stanje[4] && Stanje[4]==Stanje[8] && Stanje[8]==vrednost) {
            Linije[6].SetActive(true);
            return true;
        } else if (Stanje[2]==Stanje[4] && Stanje[4]==Stanje[6] && Stanje[6]==vrednost) {
            Linije[7].SetActive(true);
            return true;
        } 
        
        return false;
    }

    /// <summary>
    /// Applies X and O materials to marked cells; empty cells are left as they are, and Resetuj is
    /// what paints them blank.
    /// </summary>
    void PromeniPolja(){
         for (int i = 0; i < 9; i++) {
            if (Stanje[i] == 0) {
                Polja[i].renderer.material = Iks;
            } else if (Stanje[i] == 1){
                Polja[i].renderer.material = Oks;
            }
        }
    }

    /// <summary>
    /// Only igrac 0 writes a mark. An X line ends the round as rez 3; otherwise a ninth mark is a
    /// draw; otherwise the bot replies at once. When the human opens, the human places the ninth
    /// mark, so the draw is caught here.
    /// </summary>
    void Unesi(int polje, int igrac) {
        if (igrac == 0){
            Stanje[polje] = igrac;
        }

        PromeniPolja();
        brojPoteza++;
        if (ProveriKrajIgre(0)) {
            StartCoroutine(SacekajIResetuj(2,3));
        } else if (brojPoteza == 9) {
            StartCoroutine(SacekajIResetuj(2,2));
        } else {
            BotIgra();
        }

    }


    void ProveriPobedu () {
        if (KrajIgre) {
            return;
        }
        if (Single) {

        }
        
    }

    void ProveriPobeduBota() {
        if (KrajIgre) {
            return;
        }
        
    }


    /// <summary>
    /// Clears the board and hides the win lines; Linije has eight entries, hence the i != 8 guard.
    /// Tezina is set before BotIgra, so an opening bot move already uses the new level. The bot
    /// opens if it won the last round or on a 30% roll.
    /// </summary>
    public void Resetuj(int tez) {

        for (int i = 0; i < 9; i++) {
            
             Stanje[i] = -1;
             Polja[i].renderer.material = PraznoPolje;
             if (i != 8) {
                 Linije[i].SetActive(false);
             }
        }
        brojPoteza = 0;
        // Centres the marker on the chosen button and stretches its x scale to the button width
        // plus 0.6, keeping y and z.
        Obelezi.transform.position = Tezine[tez-1].transform.position;
        Obelezi.transform.localScale = new Vector3(Tezine[tez-1].renderer.bounds.size.x+0.6f,Obelezi.transform.localScale.y,Obelezi.transform.localScale.z);
        Tezina = tez;
        int rand = UnityEngine.Random.Range(0,100);
        if (BotPobedio || rand<30) {
            BotIgra();
            BotPrvi = true;
        } 
        BotPobedio = false;
        
        Rezultati[0].text = brojPobedaX.ToString();
        Rezultati[1].text = brojPobedaO.ToString();
        Rezultati[2].text = brojNereseno.ToString();

        
        
    }
    
    /// <summary>
    /// The hit object's name is stored on press; a release acts only if it hits the same object, so
    /// dragging off a button cancels the click.
    /// </summary>
    void Update (){
        
        if (Input.GetMouseButtonDown (0)) { 
            rez = RaycastFunct(Input.mousePosition);
        }
        if (Input.GetMouseButtonUp(0) && rez!=string.Empty) {
            string rez1 = RaycastFunct(Input.mousePosition);
            if (rez==rez1) {
                // A cell click counts only while mozeDaIgra is true and the cell is empty.
                if (rez1 == "Polje0" && mozeDaIgra) {
                    if (Igrac1 && Stanje[0] == -1) {
                        Unesi(0,0);
                    } else if (igrac2 && Stanje[0] == 0) {
                        Unesi(0,1);
                    }
                }
                if (rez1 == "Polje1" && mozeDaIgra) {
                    if (Igrac1 && Stanje[1] == -1) {
                        Unesi(1,0);
                    } else    if (igrac2 && Stanje[1] == 0) {
                        Unesi(1,1);
                    }
                }
                if (rez1 == "Polje2" && mozeDaIgra) {
                    if (Igrac1 && Stanje[2] == -1) {
                        Unesi(2,0);
                    } else if (igrac2 && Stanje[2] == 0) {
                        Unesi(2,1);
                    }
                }
                if (rez1 == "Polje3" && mozeDaIgra) {
                    if (Igrac1 && Stanje[3] == -1) {
                        Unesi(3,0);
                    } else if (igrac2 && Stanje[3] == 0) {
                        Unesi(3,1);
                    }
                }
                if (rez1 == "Polje4" && mozeDaIgra) {
                    if (Igrac1 && Stanje[4] == -1) {
                        Unesi(4,0);
                    } else if (igrac2 && Stanje[4] == 0) {
                        Unesi(4,1);
                    }
                }
                if (rez1 == "Polje5" && mozeDaIgra) {
                    if (Igrac1 && Stanje[5] == -1) {
                        Unesi(5,0);
                    } else if (igrac2 && Stanje[5] == 0) {
                        Unesi(5,1);
                    }
                }
                if (rez1 == "Polje6" && mozeDaIgra) {
                    if (Igrac1 && Stanje[6] == -1) {
                        Unesi(6,0);
                    } else if (igrac2 && Stanje[6] == 0) {
                        Unesi(6,1);
                    }
                }
                if (rez1 == "Polje7" && mozeDaIgra) {
                    if (Igrac1 && Stanje[7] == -1) {
                        Unesi(7,0);
                    } else if (igrac2 && Stanje[7] == 0) {
                        Unesi(7,1);
                    }
                }
                if (rez1 == "Polje8" && mozeDaIgra) {
                    if (Igrac1 && Stanje[8] == -1) {
                        Unesi(8,0);
                    } else if (igrac2 && Stanje[8] == 0) {
                        Unesi(8,1);
                    }
                }
                // Difficulty buttons do nothing for the level already selected; switching abandons
                // the current board through Resetuj and drops promotion progress.
                if (rez1 == "Easy" && Tezina!=1) {
                    Resetuj(1);
                    brojPobedaNaTezini=0;
                }
                if (rez1 == "Medium" && Tezina!=2) {
                    Resetuj(2);
                    brojPobedaNaTezini=0;
                }
                if (rez1 == "Hard" && Tezina!=3) {
                    Resetuj(3);
                    brojPobedaNaTezini=0;
                }
                if (rez1 == "Expert" && Tezina!=4) {
                    Resetuj(4);
                    brojPobedaNaTezini=0;
                }
                // Hands control to the Multiplayer object: it is shown and sent Resetuj(1) and
                // UcitajStatistiku, with no error if it lacks those methods.
                if (rez1 == "2PL") {
                    mozeDaIgra = true;
                    Poruka.SetActive(false);
                    Multiplayer.SetActive(true);
                    GornjiSingle.SetActive(false);
                    GornjiMulti.SetActive(true);
                    Multiplayer.SendMessage("Resetuj",1,SendMessageOptions.DontRequireReceiver);
                    Multiplayer.SendMessage("UcitajStatistiku",SendMessageOptions.DontRequireReceiver);
                    // Deactivating this object stops this Update from running.
                    this.gameObject.SetActive(false);
                }
            }
        }
        
    }

    /// <summary>
    /// Onoff 1 saves a copy of the shared material and assigns another copy at alpha 0.8; any other
    /// value puts the saved copy back.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff) {
        if (Onoff == 1) {
            save = new Material(btn.renderer.sharedMaterial);
            Material newMat = new Material(btn.renderer.sharedMaterial);
            newMat.color = new Color(save.color.r,save.color.g,save.color.b,0.8f);
            btn.renderer.sharedMaterial = newMat;
        } else {
            btn.renderer.sharedMaterial = save;
        }
    }

    /// <summary>
    /// Casts up to 30 units from the main camera through the screen point and returns the hit
    /// transform's name, or an empty string on a miss, which Update treats as no press.
    /// </summary>
    string RaycastFunct(Vector3 tach) {
        RaycastHit hit;
        Ray ray = Camera.mainCamera.ScreenPointToRay(tach + Vector3.forward*4.71f);

        if (Physics.Raycast(ray, out hit, 30))
        {
            return (hit.transform.name);
        }
        return (string.Empty);    
    }
}

/*
 * Picks one of two rewarded-video ad networks, AdColony V4VC or Unity Ads, plays a video from it
 * and unlocks content when a view finishes. Start keeps this object alive across scene loads and
 * configures both networks, registering callbacks with each. ProveriReklame must run before
 * PustiReklame, because it stores the chosen network in the static KojeReklame. Completed views
 * from either network end in ReklameOdgledane, which saves the unlock and notifies the scene.
 */
using UnityEngine;
public class VideoReklame : MonoBehaviour{
  
  int currency;
  bool OdgledaoEveryPlay;
  /// <summary>
  /// Only the Unity Ads campaigns-available callback sets this, and ProveriEveryPlay requires it to
  /// be true.
  /// </summary>
  bool _campaignsAvailable;
  
  // Ovo su parametri koje menjam
  
  string AdColonyID = "YOUR_ADCOLONY_APP_ID";
  
  string zona1 = "YOUR_ADCOLONY_ZONE_ID";
  int ZonaAdColony = 1;
  
  string zona1every = "default";
  int ZonaEvery = 1;
  
  
  
  /// <summary>
  /// 1 selects AdColony and 2 selects Unity Ads; the starting value 5 matches neither, so
  /// PustiReklame does nothing until ProveriReklame succeeds.
  /// </summary>
  public static int KojeReklame = 5;
  
  public static bool Ozivljavanje=true;
  
  
  
  public static bool ReklamePrikazane=false;
  /// <summary>
  /// These two handlers ignore their string argument and only clear or set ReklamePrikazane.
  /// </summary>
  public void SklonioChartboost(string p)
  {ReklamePrikazane=false;}
  
  
  public void PrikazaoChartboost(string p)
  {ReklamePrikazane=true;}
  
  
  public void Reinicijalizuj()
  {
  InitializeAdColony();
    InicijalizujEveryPlay();
	}
  
  void Start()
  {
  DontDestroyOnLoad(gameObject);
  InitializeAdColony();
    InicijalizujEveryPlay();
  
	}
  
  
  
  private void InicijalizujEveryPlay(){
		UnityAds.setCampaignsAvailableDelegate(new UnityAds.UnityAdsCampaignsAvailable(UnityAdsCampaignsAvailable));
		UnityAds.setHideDelegate(new UnityAds.UnityAdsHide(UnityAdsHide));
		UnityAds.setShowDelegate(new UnityAds.UnityAdsShow(UnityAdsShow));
		UnityAds.setCampaignsFetchFailedDelegate(new UnityAds.UnityAdsCampaignsFetchFailed(UnityAdsCampaignsFetchFailed));
		UnityAds.setVideoCompletedDelegate(new UnityAds.UnityAdsVideoCompleted(UnityAdsVideoCompleted));
		UnityAds.setVideoStartedDelegate(new UnityAds.UnityAdsVideoStarted(UnityAdsVideoStarted));
	}
  
  
	public void UnityAdsCampaignsAvailable() {
		Debug.Log("IMPACT: CAMPAIGNS READY!");
		_campaignsAvailable = true;
	}
	
	public void UnityAdsCampaignsFetchFailed() {
		Debug.Log("IMPACT: CAMPAIGNS FETCH FAILED!");
	}
  
  
	public void UnityAdsShow()
	{OdgledaoEveryPlay=false;
		Debug.Log("IMPACT: OPEN!");
	}

	public void UnityAdsHide() {
		Debug.Log("IMPACT: CLOSE!");
	}

	public void UnityAdsVideoCompleted(string rewardItemKey, bool skipped) {
		Debug.Log("IMPACT: VIDEO COMPLETE : " + rewardItemKey + " - skipped : " + skipped);
		
		// An unskipped view unlocks content; a skipped one goes to ReklamePrekinute, which does
		// nothing.
		if(skipped==false)ReklameOdgledane();
		else ReklamePrekinute();
	}
	
	public void UnityAdsVideoStarted() {
		Debug.Log("IMPACT: VIDEO STARTED!");
	}
  
  
  
  void InitializeAdColony() 
  {   
    AdColony.OnVideoFinished = OnVideoFinished;

    AdColony.OnV4VCResult = OnV4VCResult;

   
    // Only zona1 is registered, so 1 is the only zone number that ProveriAdColony and
    // pustiAdColonyVideo accept.
    AdColony.Configure(
      "version:1.0,store:google",
      AdColonyID,
      new string[]{zona1}
    );
  }
  
  
  
  void OnV4VCResult(bool success, string name, int amount) 
  {
    if(success) 
    {
    ReklameOdgledane();
      currency += amount;
    }
    else {
      //Ako se prekine reklama
      ReklamePrekinute();
    }
  }
  
  
  void OnVideoFinished(bool adshown) 
  {
  }
  
  
  
  public void pustiAdColonyVideo(int zona)
  {
    if(zona==1)PlayV4VCAd(zona1, false, false);
  }


    public void PlayV4VCAd(string zoneID, bool prePopup, bool postPopup) 
    {
      if(AdColony.IsV4VCAvailable(zoneID)) 
      {
         // With prePopup the player is offered the video before it plays; pustiAdColonyVideo
         // passes false, so the video shows directly.
         if(prePopup) AdColony.OfferV4VC(postPopup, zoneID);
        else AdColony.ShowV4VC(postPopup, zoneID);
        
      }
    }
  
  
  public bool ProveriReklame(int zona){
  
  	Debug.Log("Proveravam reklame zona "+zona);
  	
  
  // AdColony is tried first: zona 1 with a ready video gives KojeReklame 1, while zona 2 falls
  // through to Unity Ads, storing ZonaEvery 2 and KojeReklame 2.
  if(ProveriAdColony(zona))
  	{Debug.Log("adcolony");
  	KojeReklame=1;//adcolony
  	return true;
  	}
  else if(ProveriEveryPlay())
  	{
  		Debug.Log("everyplay");
  		ZonaEvery=zona;
  	KojeReklame=2;//everyplay
  		return true;
  	}
  else return false;
  
  	}
  
  
  public bool ProveriAdColony(int zona){
   if(zona==1)
  	{
  		if( AdColony.IsV4VCAvailable(zona1) )
  		{ZonaAdColony=1;
  			return true;
  		}
  		else return false;
  	}
  	else return false; 	
  }
  
  
  public bool ProveriEveryPlay(){
  if(UnityAds.canShow()&&UnityAds.canShowAds()&&_campaignsAvailable)
  return true;
  else return false;
  
  	}
    
  public bool ProveriTreci(){
   
     return false;
  }
  
  
  public void PustiReklame(){
  if(KojeReklame==1)
  {Debug.Log(">>>>>>>>>>>>>>>>>>Pushta ADCOLONY");
    pustiAdColonyVideo(ZonaAdColony);
    
  }
  else if(KojeReklame==2)
  {Debug.Log(">>>>>>>>>>>>>>>>>>Pushta everyplay");
  // Unity Ads uses zona1every as both reward key and zone, whatever ZonaEvery holds.
  UnityAds.setRewardItemKey(zona1every);	
		UnityAds.show(zona1every);		
  }
  
  	}
  	public void ReklameOdgledane(){
  Debug.Log("Odgledao reklame i otkljucava");
  
  // The unlock is saved under "Otkljucano" so it lasts after the app restarts.
  PlayerPrefs.SetString("Otkljucano", "sveee");
    PrviSkripta.Otkljucano=true;
    // A GameObject named "Skripta" must exist in the loaded scene.
    GameObject.Find("Skripta").SendMessage("OdgledaoReklame");
  	}
  	public void ReklamePrekinute(){
  	//Ovde nista ne mora
  	}
}

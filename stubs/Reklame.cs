// Stand-ins for the AdColony and Unity Ads SDKs: only the members that VideoReklame calls. No ad is
// available unless a test's own call loads one; showing a loaded ad ends, at the next frame, with the
// SDK's completed callback.
using UnityEngine;

public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool adShown);
	public delegate void V4VCResultDelegate(bool success, string name, int amount);
	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;
	static string ucitanaZona;

	public static void Configure(string verzija, string aplikacija, params string[] zone) { }
	public static bool IsV4VCAvailable(string zona) { return zona == ucitanaZona; }
	public static void OfferV4VC(bool popup, string zona) { ShowV4VC(popup, zona); }

	public static bool ShowV4VC(bool popup, string zona)
	{
		if (!IsV4VCAvailable(zona)) return false;
		ucitanaZona = null;
		Motor.NaPocetkuKadra(() =>
		{
			if (OnVideoFinished != null) OnVideoFinished(true);
			if (OnV4VCResult != null) OnV4VCResult(true, zona, 1);
		});
		return true;
	}

	/// <summary>Only a test calls this: an ad is ready in the zone.</summary>
	public static void UcitajReklamu(string zona) { ucitanaZona = zona; }
	public static void Isprazni() { ucitanaZona = null; OnVideoFinished = null; OnV4VCResult = null; }
}

public static class UnityAds
{
	public delegate void UnityAdsCampaignsAvailable();
	public delegate void UnityAdsCampaignsFetchFailed();
	public delegate void UnityAdsShow();
	public delegate void UnityAdsHide();
	public delegate void UnityAdsVideoCompleted(string rewardItemKey, bool skipped);
	public delegate void UnityAdsVideoStarted();

	static UnityAdsCampaignsAvailable dostupne;
	static UnityAdsShow prikazana;
	static UnityAdsHide sklonjena;
	static UnityAdsVideoCompleted zavrsena;
	static UnityAdsVideoStarted pocela;
	static bool ucitana, preskocice;
	static string kljuc = "";

	/// <summary>The SDK reports a campaign that is already loaded once its delegate is set.</summary>
	public static void setCampaignsAvailableDelegate(UnityAdsCampaignsAvailable d) { dostupne = d; if (ucitana) d(); }
	public static void setCampaignsFetchFailedDelegate(UnityAdsCampaignsFetchFailed d) { }
	public static void setShowDelegate(UnityAdsShow d) { prikazana = d; }
	public static void setHideDelegate(UnityAdsHide d) { sklonjena = d; }
	public static void setVideoCompletedDelegate(UnityAdsVideoCompleted d) { zavrsena = d; }
	public static void setVideoStartedDelegate(UnityAdsVideoStarted d) { pocela = d; }
	public static bool canShow() { return ucitana; }
	public static bool canShowAds() { return ucitana; }
	public static void setRewardItemKey(string k) { kljuc = k; }

	public static bool show(string zona)
	{
		if (!ucitana) return false;
		ucitana = false;
		if (prikazana != null) prikazana();
		if (pocela != null) pocela();
		Motor.NaPocetkuKadra(() =>
		{
			if (zavrsena != null) zavrsena(kljuc, preskocice);
			if (sklonjena != null) sklonjena();
		});
		return true;
	}

	/// <summary>Only a test calls this: a campaign is ready, to be watched to the end or skipped.</summary>
	public static void UcitajReklamu(bool preskoci)
	{
		ucitana = true;
		preskocice = preskoci;
		if (dostupne != null) dostupne();
	}

	public static void Isprazni() { ucitana = false; dostupne = null; prikazana = null; sklonjena = null; zavrsena = null; pocela = null; }
}

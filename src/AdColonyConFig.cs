using UnityEngine;

/// <summary>
/// The game's bridge to the ad service: one rewarded-video zone, and Finish once a video was
/// watched to its end.
/// </summary>
public class AdColonyConFig : MonoBehaviour {
	public static AdColonyConFig instance;
	
	/// <summary>
	/// Set when the service reports a video watched to its end; GameAds clears it.
	/// </summary>
	public bool Finish;
	public OnV4VCResultData Result = new OnV4VCResultData();
	private string zoneId;
	
	/// <summary>
	/// True while the service has a rewarded video ready for the zone.
	/// </summary>
	public bool isAds
	{
		get { return AdColony.IsVideoReady(zoneId); }
	}
	
	public void Initialize(string version, string appId, string zoneId, bool gifs)
	{
		instance = this;
		this.zoneId = zoneId;
		AdColony.OnV4VCResult = OnV4VCResult;
		AdColony.Configure(version, appId, zoneId, gifs);
	}
	
	public void PlayAdColonyVideo()
	{
		AdColony.ShowVideo(zoneId);
	}
	
	private void OnV4VCResult(bool success, string name, int amount)
	{
		Result.Success = success;
		Result.Name = name;
		Result.Amount = amount;
		if(success){Finish = true;}
	}
}

/*
 * A single persistent MonoBehaviour starts and drives the game's monetization and service plugins:
 * AdMob, Unity Ads, Heyzap and Chartboost ads, Google Analytics, in-app billing, local
 * notifications and social sharing. Inspector flags decide in Start which services are initialized
 * and which SDK events get handlers. Game code then calls the public methods, usually through the
 * Instance property, to show banners, interstitials or rewarded videos. Each placement method
 * tries the networks in its own fixed order and returns early when the RemoveAds preference is
 * "true". Rewarded completions and purchase results add to totals in PlayerPrefs and update
 * GameController labels; the pending reward type and amount are kept in two shared fields between
 * the show call and the completion callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using SA.Common.Pattern;
using ChartboostSDK;
using UnityEngine.UI;




/// <summary>
/// Public fields are set in the inspector. The has* flags are read only in Start, so changing them
/// later does not change which SDKs are started.
/// </summary>
public class IntegrationManager : MonoBehaviour {

	/// <summary>
	/// Gates most result popups. The no-video fallback in SpecialRewardedAds instantiates PopUpObj
	/// without checking it.
	/// </summary>
	public bool NeedPopup = false;

	/// <summary>
	/// Parent for spawned popups, replaceable at runtime through SetCanvas. It must be assigned
	/// whenever a popup is shown, because its transform is dereferenced directly.
	/// </summary>
	public GameObject CanvasObj;

	/// <summary>
	/// Prefab instantiated for each popup. It must carry a PopUp component, since
	/// GetComponent&lt;PopUp&gt;() is used straight away.
	/// </summary>
	public GameObject PopUpObj;


	//bool to know which integration to enable
	public bool hasUnityAds,hasGoogleMobileAds,hasHeyzappAds,hasChartboostAds,hasLocalNotification,hasAnalytics,hasInappPurchases;
	/// <summary>
	/// Static, so it outlives scene loads: the first IntegrationManager to run Awake sets it, and
	/// every later one destroys its own GameObject.
	/// </summary>
	static bool ObjCreated = false;
	/// <summary>
	/// True between an AdMob interstitial load event and the next close event. The placement
	/// methods read it to decide whether AdMob has something ready.
	/// </summary>
	bool isInterstitialsAvailable;

	//game controller object to add cash and cashpack amounts

	public GameController GC;

	/// <summary>
	/// One entry per platform. StartAdmob copies each entry's three AdMob unit IDs into the plugin
	/// settings for the matching platform; if two entries share a platform, the later one wins.
	/// </summary>
	[Header("	***Google Ads Settings***")]
	public myPlatform[] Settings;
	/// <summary>
	/// Handle returned by CreateAdBanner and passed back to ShowBanner and HideBanner. It stays 0
	/// until StartAdmob runs.
	/// </summary>
	int banner = 0;
	
	[Tooltip ("Please enter the Unity ID according to your plateform ~AldeVia")]
	public string UnityAds_AndroidID = string.Empty;
	public string UnityAds_iOSID = string.Empty;
	/// <summary>
	/// Placement used for rewarded Unity Ads. The skippable path calls Advertisement.Show with no
	/// placement.
	/// </summary>
	public string UnityAds_zoneID = string.Empty;
	[Space(10)]
	[Header("	***Unity Ads Settings***")]
	public bool UnityTestAds = false;

	/// <summary>
	/// Pending reward amount and type, shared by the Unity Ads and Chartboost rewarded flows. The
	/// show call stores them and the completion callback passes them to GiveReward, so a second
	/// show before the first completes overwrites them.
	/// </summary>
	private int _value;
	private string _reward;

	[Space(10)][TextArea]
	[Header("	***Heyzapp Ads Settings***")]
	public string HeyzappID = string.Empty;

	

	[Space(10)]
	[Header("	***Google Analytics Settings***")]
	[Tooltip ("Please enter the Google Analytics Tracking ID ~AldeVia")]
	public string AnalyticsID = string.Empty;
	
	[Space(10)]
	[Header("	***In-App Purchases Settings***")]
	int inapp = 0;


	
	[Space(10)]
	[Header ("	***Local Notifications Settings***")]
	[Tooltip ("Please create the notification that you want to be in your game.Also it has settings fo rewards after this notification ~AldeVia")]
	public NotificationManager[] notificationmanager;
	
	

	[Space(10)]
	[Header ("	***Social Sharing Settings***")]
	public bool CanShare = true;
	[TextArea]
	public string Description;
	public Texture2D ShareTexture;
	public typeOfSharing ShareType = typeOfSharing.Native_Text;
	

	
	
	
	[Header("	***Google Play Services***")]
	[Tooltip ("Is this game has serviice then check it ~AldeVia")]
	
	[Space(10)]
	public bool hasServices = false;

	bool ageGate;



	[Header("	***Chartboost***")]
	[Tooltip ("Please Enter App ID & App Signature ~AldeVia")]
	
	[Space(10)]
	public string AppID = string.Empty;
	public string AppSignature = string.Empty;
	
	bool autocache = true;
	bool showRewardedVideo = true;

	#region Enums

	/// <summary>
	/// Inspector record of one platform's AdMob unit IDs. The getters return the stored strings
	/// unchanged.
	/// </summary>
	[System.Serializable]
	public class myPlatform
	{
		public enum typeOfPlatform{Google,Windows,IOS}
		
		public typeOfPlatform PlatformType;

		[HideInInspector]
		public string Name = "Google Mobile Ads";
		[Tooltip ("Please enter the Banner ads ID ~AldeVia")]
		
		[Space(10)]
		public string AdmobBannerID = string.Empty;
		
		
		[Tooltip ("Please enter the Admob interstitial ads ID ~AldeVia")]
		
		[Space(10)]
		public string AdmobInterstetialID = string.Empty;
		
		
		[Space(10)]
		[Tooltip ("Please enter the Admob rewarded video ads ID ~AldeVia")]
		public string AdmobRewardedVideoID = string.Empty;


		public string getBannerID(){
			return AdmobBannerID;
		}
		public string getInterstitialID(){
			return AdmobInterstetialID;
		}
		public string getRewardedID(){
			return AdmobRewardedVideoID;
		}

	}

	/// <summary>
	/// Inspector data for store products: consumables carry cash and coin amounts, and
	/// non-consumables carry a PlayerPrefs key name.
	/// </summary>
	[System.Serializable]
	public class InAppsManager
	{
		
		public Consumable []Consumable;

		public NonConsumable []NonConsumable;
	}
	
	[System.Serializable]
	public class Consumable
	{
		
		public string BundleID;
		public int Cash;
		public int Coins;
	}
	
	[System.Serializable]
	public class NonConsumable
	{
		
		public string BundleID;
		public string PlayerPrefs;
	}
	
	
	
	/// <summary>
	/// One local notification. Seconds is the delay passed to the scheduler. The reward fields are
	/// read only when the app is launched from notification id N, which maps to entry N-1.
	/// </summary>
	[System.Serializable]
	public class NotificationManager
	{
		public enum rType{Cash,Gold,Coins}

		public string Description;
		public int Seconds;
		public bool isRewarded;
		public rType TypeOfReward;
		public int ValueRewards;
	}

	#endregion
	

	/// <summary>
	/// Selects which branch Share takes.
	/// </summary>
	public enum typeOfSharing
	{
		Native_Text,
		Native_ScreenShot,
		Facebook_Text,
		Facebook_ScreenShot,
		Facebook_Texture,
		WhatsApp,
		Twitter_text,
		Twitter_ScreenShot
	}
	

	#region Making Singletons For Integration Manager

	
	protected static IntegrationManager _instance = null;
	public static IntegrationManager Instance
	{
		get
		{
			// Lazy lookup. When _instance is null the scene is searched, and the result stays null
			// if no IntegrationManager exists. A destroyed instance also compares equal to null
			// under Unity's equality, so it triggers a new search.
			if( _instance == null )
			{
				_instance = (IntegrationManager)FindObjectOfType(typeof(IntegrationManager));
			}
			return _instance;
		}
	}

	#endregion


	#region Functions(Creating,Initializing etc)


	public void SetCanvas(GameObject _ParentForPopUp)
	{
		CanvasObj = _ParentForPopUp;
	}
	public GameObject GetCanvas()
	{
		return CanvasObj;
	}
	
	void Awake () {
		
		// Only the first instance is kept across scene loads; a copy placed in a later scene
		// destroys its own GameObject.
		if(!ObjCreated)
		{
			DontDestroyOnLoad(gameObject);
			ObjCreated = true;
		}else
		{
			Destroy(gameObject);
		}
	}

    void Start()
    {
        // Seeds RemoveAds with "false" on first run, so the preference exists before any show
        // method compares it with "true".
        if (!PlayerPrefs.HasKey("RemoveAds"))
        {
            PlayerPrefs.SetString("RemoveAds", "false");
        }

		if(hasAnalytics){
			StartGoogleAnalytics();
		}

		if(hasGoogleMobileAds){
			StartAdmob();
		}

		if(hasUnityAds){
			StartUnityAds();
		}
		
		if(hasHeyzappAds){
			StartHeyzApp();
		}
		if(hasLocalNotification)
		LoadLaunchNotification();
		
		if(hasChartboostAds){
			StartChartboost();

			// Subscribed here rather than in StartChartboost. This handler grants the pending
			// reward when a Chartboost rewarded video completes.
			Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		}

		// The connect result is reported through OnConnectFinished. The purchase methods check
		// IsConnected and show an error popup instead of buying until the client is connected.
		if(hasInappPurchases){
			UM_InAppPurchaseManager.Client.OnBillingConnectFinishedAction += OnConnectFinished;
			UM_InAppPurchaseManager.Client.Connect();
		}

		// These AdMob interstitial events are attached even when hasGoogleMobileAds is false. They
		// maintain isInterstitialsAvailable.
		UM_AdManager.OnInterstitialClosed += InterstitialsClosed;
		UM_AdManager.OnInterstitialLoaded += InterstitialsLoaded;

	}

   

	#endregion



	#region AdMobAdds

	public void  StartAdmob(){

		for(int i=0; i<Settings.Length;i++){
			if(Settings[i].PlatformType == myPlatform.typeOfPlatform.Google){
				GoogleMobileAdSettings.Instance.Android_BannersUnitId = Settings[i].getBannerID();
				GoogleMobileAdSettings.Instance.Android_InterstisialsUnitId = Settings[i].getInterstitialID();
				GoogleMobileAdSettings.Instance.Android_RewardedVideoAdUnitId = Settings[i].getRewardedID();

				// Only the Google entry also pushes its rewarded ID straight into the Android
				// controller, which LoadRewardedVideoAd and ShowRewardedVideoAd go through.
				AndroidAdMobController.Instance.SetRewardedVideoAdUnitID(Settings[i].getRewardedID());

			}else if(Settings[i].PlatformType == myPlatform.typeOfPlatform.IOS){
				GoogleMobileAdSettings.Instance.IOS_BannersUnitId = Settings[i].getBannerID();
				GoogleMobileAdSettings.Instance.IOS_InterstisialsUnitId = Settings[i].getInterstitialID();
				GoogleMobileAdSettings.Instance.IOS_RewardedVideoAdUnitId = Settings[i].getRewardedID();
			}else if(Settings[i].PlatformType == myPlatform.typeOfPlatform.Windows){
				GoogleMobileAdSettings.Instance.WP8_BannersUnitId = Settings[i].getBannerID();
				GoogleMobileAdSettings.Instance.WP8_InterstisialsUnitId = Settings[i].getInterstitialID();
				GoogleMobileAdSettings.Instance.WP8_RewardedVideoAdUnitId = Settings[i].getRewardedID();
			}
		}


		// Both a load event and a close event trigger another LoadRewardedVideoAd.
		AndroidAdMobController.Instance.OnRewardedVideoLoaded += RewardedLoaded;
		AndroidAdMobController.Instance.OnRewardedVideoAdClosed += RewardedClosed;


		
		// ResetActions runs before Init. The first interstitial is then started and requested, so
		// InterstitialsLoaded can set isInterstitialsAvailable.
		UM_AdManager.ResetActions();

		UM_AdManager.Init ();
		UM_AdManager.StartInterstitialAd ();

		UM_AdManager.LoadInterstitialAd ();

		// Creates a smart banner anchored bottom-center and keeps its handle for ShowBanner and
		// HideBanner.
		banner = UM_AdManager.CreateAdBanner (TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);




		LoadRewardedVideoAd();
	}




	public void RewardedLoaded(){

		LoadRewardedVideoAd();

	}

	public void RewardedClosed(){

		LoadRewardedVideoAd();
		
		
	}

	public void ShowBanner(){
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}

		UM_AdManager.ShowBanner(banner);

	}

	/// <summary>
	/// Not gated by RemoveAds, so a banner can still be hidden after ads are removed.
	/// </summary>
	public void HideBanner(){

		UM_AdManager.HideBanner(banner);
	}


	void InterstitialsLoaded () {

		isInterstitialsAvailable = true;
	}

	/// <summary>
	/// Marks the ad as spent and requests the next one, so the flag stays false until
	/// InterstitialsLoaded fires again.
	/// </summary>
	void InterstitialsClosed(){
		isInterstitialsAvailable = false;
		UM_AdManager.LoadInterstitialAd();

	}
	
	
	
	/// <summary>
	/// Shows whatever UM_AdManager has loaded. EveryLoadingScreen, ReplayButton and HomeButton
	/// check isInterstitialsAvailable first, but SpecialStaticAds and several panel methods reach
	/// here as a last resort without checking it.
	/// </summary>
	public void ShowAdmobInterstetials(){
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}

		UM_AdManager.ShowInterstitialAd ();
	}

	#endregion


	#region AdMob Rewarded videos

	/// <summary>
	/// Loads through the Android controller, using the rewarded ID set in StartAdmob.
	/// </summary>
	public void LoadRewardedVideoAd() {

		AndroidAdMobController.Instance.LoadRewardedVideo();
	}

	public void ShowRewardedVideoAd(){
	
		AndroidAdMobController.Instance.ShowRewardedVideo();
	}

	#endregion
	#region For UnityAds

	public void StartUnityAds()
	{
		// Any platform other than iPhone, including the editor, uses the Android ID.
		string gameId = Application.platform == RuntimePlatform.IPhonePlayer ? UnityAds_iOSID : UnityAds_AndroidID;

		if (string.IsNullOrEmpty(gameId))
		{
			Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
		}
		else if (!Advertisement.isSupported)
		{
			Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
		}
		else if (Advertisement.isInitialized)
		{
			Debug.Log("Unity Ads is already initialized.");
		}
		else
		{
			Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId,
			                        UnityTestAds ? "enabled" : "disabled"));
			// With test mode on, the two-argument overload passes the flag; otherwise the
			// one-argument overload is used.
			if(UnityTestAds)
			{
				Advertisement.Initialize(gameId, UnityTestAds);
			}
			else
			{
				Advertisement.Initialize(gameId);
			}

			

		}


	}




	//Bool Methods for having the 2 kinds of ads

	public bool hasUnityAds_SkippableVideo()
	{
		return true;
	}
	public bool hasUnityAds_RewardedVideo()
	{
		return true;
	}


	public bool hasHeyzapAds_RewardedVideo()
	{
		return HZIncentivizedAd.IsAvailable();
	}
	public bool hasChartBoostAds_RewardedVideo()
	{
		return Chartboost.hasRewardedVideo (CBLocation.Default);
	}

	/// <summary>
	/// Shows Skippable Video
	/// </summary>
	public void ShowUnity_SkipableVideo()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		// Shows the default placement only when it is ready. Otherwise nothing happens and no load
		// is requested here.
		if (Advertisement.IsReady())
		{
		
			Advertisement.Show();
			
		}

	}


	/// <summary>
	/// Shows Rewarded Ad
	/// </summary>

	public void ShowUnityAds_RewardedVideo (string typeOfReward, int valueOfReward) {

				// When the zone isn't ready, nothing is stored or shown, so the pending reward
				// fields keep their earlier values.
				if (Advertisement.IsReady (UnityAds_zoneID)) {
						_value = valueOfReward;
						_reward = typeOfReward;
				
						// Then show, and pass in the handler as a parameter.
						ShowOptions options = new ShowOptions ();
						// HandleShowResult receives the outcome and reads the _reward and _value
						// stored just above.
						options.resultCallback = HandleShowResult;
				
						Advertisement.Show (UnityAds_zoneID, options);

				}

		}
		
		/// <summary>
		/// Fixed reward of 100 Cash: with total_cash at 400, a finished video leaves it at 500.
		/// </summary>
		public void ShowUnityAds_RewardedVideo () {
			
			if (Advertisement.IsReady (UnityAds_zoneID)) {
				_value = 100;
				_reward = "Cash";
				
				// Then show, and pass in the handler as a parameter.
				ShowOptions options = new ShowOptions ();
				options.resultCallback = HandleShowResult;
				
				Advertisement.Show (UnityAds_zoneID, options);
				
			}
			
		}

		
		void HandleShowResult (ShowResult result)
		{
				// Only Finished grants anything; Skipped and Failed just report through a popup
				// when NeedPopup is set. The reward also needs GC, because GiveReward writes GC's
				// text labels.
				switch (result) {
				case ShowResult.Finished:
						Debug.Log ("Video completed. User rewarded credits.");
			if(NeedPopup){
				// Popup pattern used across the class: instantiate the prefab, name it, and parent
				// it under CanvasObj with worldPositionStays false so it keeps its prefab-local
				// layout inside the canvas.
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
			g.GetComponent<PopUp>().setPopUp("Get your reward","You have completed the video, collect your reward of (Unity)","Collect","ok");
			}
				if (GC != null) {

						GiveReward (_reward, _value);
				
				}
				break;
		case ShowResult.Skipped:
			Debug.LogWarning("Video was skipped.");
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				g.GetComponent<PopUp>().setPopUp("Video Skipped","You have skipped the video, try again (Unity) ","OK","ok");

			}
			break;
		case ShowResult.Failed:
			Debug.LogError("Video failed to show.");
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				g.GetComponent<PopUp>().setPopUp("Video Failed","Check you internet connection (Unity)","OK","ok");

			}
			break;
		}
	}

	// adds a rewarded video's reward to its total and label; Cash is the reward unless Gold or Coin is asked for
	void GiveReward (string typeOfReward, int valueOfReward)
	{
		// For ("Gold", 50) with 100 stored under total_gold, the new total is 150 and goldTxt
		// shows "150". For ("Coin", 10), total_coins is updated but no label changes.
		string key = typeOfReward == "Gold" ? "total_gold" : typeOfReward == "Coin" ? "total_coins" : "total_cash";
		int total = PlayerPrefs.GetInt (key, 0) + valueOfReward;
		PlayerPrefs.SetInt (key, total);
		if (typeOfReward == "Gold") {
			GC.goldTxt.text = total.ToString ();
		} else if (typeOfReward != "Coin") {
			GC.cashTxt.text = total.ToString ();
		}
	}

	#endregion
	#region HeyZap Ads

	public void StartHeyzApp() {
	
		// An empty ID skips both the SDK start and the first fetch.
		if (HeyzappID != string.Empty) {
			
			HeyzapAds.Start (HeyzappID, HeyzapAds.FLAG_NO_OPTIONS);
			// Fetching right after start requests one interstitial and one incentivized ad for
			// later availability checks.
			HeyzappFetch();

		}
	
	}

	public void HeyzappFetch()
	{

		HZInterstitialAd.Fetch ();
		HZIncentivizedAd.Fetch ();
	}
	/// <summary>
	/// Shows Skippable Video
	/// </summary>
	public void ShowHeyzApp_SkipableVideo_Or_Interstitial()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		
		if (HZInterstitialAd.IsAvailable())
		{
			
			HZInterstitialAd.Show ();
			
		}
		else
		{
			
			// When nothing is ready, a fetch is requested instead, so a later call may find an ad;
			// this call shows nothing.
			HZInterstitialAd.Fetch();
		}
	}



	/// <summary>
	/// Shows Rewarded Ad
	/// </summary>

	public void ShowHeyzApp_RewardsVideo (string typeOfReward, int valueOfReward) {
		
		if(HZIncentivizedAd.IsAvailable()){
			// The listener captures this call's reward arguments. On the complete state with a
			// Cash, Gold or Coin type it calls GiveReward, which needs GC to be set.
			HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
				if ( adState.Equals("incentivized_result_complete") && ((typeOfReward.Equals("Cash")) || (typeOfReward.Equals("Gold")) || (typeOfReward.Equals("Coin"))) ) {
					GiveReward (typeOfReward, valueOfReward);
				}
				if ( adState.Equals("incentivized_result_incomplete") ) {}
			};

			HZIncentivizedAd.SetDisplayListener(listener);
			HZIncentivizedAd.Show();
		}
		else{
			print("Show unity Rewarded Video Instead of heyzap");
		}
		
		// Runs whether or not an ad was shown, so the next incentivized ad is requested straight
		// away.
		HZIncentivizedAd.Fetch();
		
		
	}

	public void ShowHeyzApp_RewardsVideo () {
		
		if(HZIncentivizedAd.IsAvailable()){
			// This overload's listener only raises popups for the complete and incomplete states
			// and never calls GiveReward.
			HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
				if ( adState.Equals("incentivized_result_complete") ) {
					if(NeedPopup){
						GameObject g = Instantiate(PopUpObj) as GameObject;
						g.name = "MyPopup";
						g.transform.SetParent(CanvasObj.transform,false);
						g.GetComponent<PopUp>().setPopUp("Get your reward","You have completed the video, collect your reward of (Heyzap)","Collect","ok");
					}
				}
				else if ( adState.Equals("incentivized_result_incomplete") ) {
					if(NeedPopup){
						GameObject g = Instantiate(PopUpObj) as GameObject;
						g.name = "MyPopup";
						g.transform.SetParent(CanvasObj.transform,false);
						g.GetComponent<PopUp>().setPopUp("Video incompleted","Check you internet connection (heyzapp)","OK","ok");
					}
				}
			};
			
			HZIncentivizedAd.SetDisplayListener(listener);
			HZIncentivizedAd.Show();
		}
		else{
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				g.GetComponent<PopUp>().setPopUp("Video Unavailable","Check you internet connection (heyzapp)","OK","ok");
			}
			print("Show unity Rewarded Video Instead of heyzap");
		}
		
		HZIncentivizedAd.Fetch();
		
		
	}
	#endregion

	#region Common Ads So That User Can't Differenciate Between Ads

	/// <summary>
	/// Priority: Heyzap interstitial, then Chartboost interstitial at the default location, then
	/// Unity skippable video.
	/// </summary>
	public void SpecialAdsCalling()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		
		if (HZInterstitialAd.IsAvailable())
		{
			ShowHeyzApp_SkipableVideo_Or_Interstitial();
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			ShowChartBoost_Interstitial();
		}else if(hasUnityAds_SkippableVideo()){
			ShowUnity_SkipableVideo();
		}
	}

	/// <summary>
	/// Same order as SpecialAdsCalling, but the last resort is an AdMob interstitial.
	/// </summary>
	public void SpecialStaticAds()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}

		if (HZInterstitialAd.IsAvailable())
		{
			ShowHeyzApp_SkipableVideo_Or_Interstitial();
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			ShowChartBoost_Interstitial();
		}else{
			ShowAdmobInterstetials();
		}
	}
	
	//For Rewarded video ad
	
	public void SpecialRewardedAds()
	{

		// Rewarded priority: Heyzap, then Chartboost, then Unity with the fixed 100 Cash reward.
		// There is no RemoveAds check here, so rewarded videos stay available after ads are
		// removed.
		if(HZIncentivizedAd.IsAvailable()){
			ShowHeyzApp_RewardsVideo();
		}else if(Chartboost.hasRewardedVideo(CBLocation.Default)){

			ShowChartBoost_RewardedVideo();
		}else if(hasUnityAds_RewardedVideo()){

			ShowUnityAds_RewardedVideo();
		}else{
			GameObject g = Instantiate(PopUpObj) as GameObject;
			g.name = "MyPopup";
			g.transform.SetParent(CanvasObj.transform,false);
			g.GetComponent<PopUp>().setPopUp("Video Not Available","Please Check your Internet Connection","OK","ok");
		}


	
	}

	
	#endregion
	#region Separate Ads Methods For Different Conditions


	/// <summary>
	/// Order: AdMob when an interstitial is loaded, then Unity, Chartboost and Heyzap. The Unity
	/// branch calls Advertisement.Show without the IsReady check used in ShowUnity_SkipableVideo.
	/// </summary>
	public void EveryLoadingScreen()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		
		if (isInterstitialsAvailable)
		{
			ShowAdmobInterstetials();
		}
		else if(hasUnityAds_SkippableVideo())
		{
			Advertisement.Show();
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			Chartboost.showInterstitial(CBLocation.Default);
		}
		else
		{
			HZInterstitialAd.Show ();
		}

	}
	/// <summary>
	/// Tries Unity first, then Heyzap, Chartboost, and finally a loaded AdMob interstitial.
	/// </summary>
	public void GamePausePanel()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		if(hasUnityAds_SkippableVideo())
		{
			Advertisement.Show();
		}else if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show ();
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			Chartboost.showInterstitial(CBLocation.Default);
		}else if (isInterstitialsAvailable)
		{
			ShowAdmobInterstetials();
		}
	}
	/// <summary>
	/// Same order as GamePausePanel, but the last branch calls ShowAdmobInterstetials without
	/// checking isInterstitialsAvailable.
	/// </summary>
	public void GameFailPanel()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		if(hasUnityAds_SkippableVideo())
		{	
			Advertisement.Show();
			
		}else if (HZInterstitialAd.IsAvailable())
		{
			
			HZInterstitialAd.Show ();
			
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			Chartboost.showInterstitial(CBLocation.Default);
			
			
		}
		else
		{
			ShowAdmobInterstetials();
			
		}
	}
	
	/// <summary>
	/// Same network order and fallback as GameFailPanel.
	/// </summary>
	public void GameCompletePanel()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}


		
	
		if(hasUnityAds_SkippableVideo())
		{
			
		
			Advertisement.Show();


		}else if (HZInterstitialAd.IsAvailable())
		{
			
		
			HZInterstitialAd.Show ();
			
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			
		
					Chartboost.showInterstitial(CBLocation.Default);
			
			
			
		}
		else
		{
			
			
			ShowAdmobInterstetials();
			
		}
	}


	/// <summary>
	/// Same network order and fallback as GameFailPanel.
	/// </summary>
	public void MoreGameExitPanel()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}


		
		
		if(hasUnityAds_SkippableVideo())
		{
			
		
			Advertisement.Show();


		}else if (HZInterstitialAd.IsAvailable())
		{
			
		
			HZInterstitialAd.Show ();
			
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			
		
					Chartboost.showInterstitial(CBLocation.Default);
			
			
			
		}
		else
		{
			
			
			ShowAdmobInterstetials();
			
		}
	}
	

	
	/// <summary>
	/// Chartboost first, then Unity; this placement has no Heyzap or AdMob branch.
	/// </summary>
	public void ExitGamePanel()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}

		
		if (Chartboost.hasInterstitial(CBLocation.Default))
		{
			Chartboost.showInterstitial(CBLocation.Default);
		
		}else if (hasUnityAds_SkippableVideo())
		{	
			Advertisement.Show();
		}
	}
	
	/// <summary>
	/// AdMob when loaded, then Unity, Heyzap and Chartboost, with no unconditional fallback.
	/// </summary>
	public void ReplayButton()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		if (isInterstitialsAvailable)
		{
			ShowAdmobInterstetials();
		
		}else if(hasUnityAds_SkippableVideo()){

			Advertisement.Show();
		}else if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show ();
		
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			Chartboost.showInterstitial(CBLocation.Default);
		}
	}
	
	/// <summary>
	/// Same order as ReplayButton.
	/// </summary>
	public void HomeButton()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		if (isInterstitialsAvailable)
		{
			ShowAdmobInterstetials();
		
		}else if(hasUnityAds_SkippableVideo()){
			Advertisement.Show();
		}else if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show ();
		}
		else if(Chartboost.hasInterstitial(CBLocation.Default)){
			Chartboost.showInterstitial(CBLocation.Default);
		}
	}
	
	/// <summary>
	/// Same order as ExitGamePanel.
	/// </summary>
	public void SettingsGamePanel()
	{
		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}
		if (Chartboost.hasInterstitial(CBLocation.Default))
		{
			Chartboost.showInterstitial(CBLocation.Default);
			
		}else if (hasUnityAds_SkippableVideo())
		{	
			Advertisement.Show();
		}
		
	}
	
	#endregion




	#region Google Analytics

	/// <summary>
	/// The tracking ID is set before tracking starts; the other analytics calls go through the same
	/// manager afterwards.
	/// </summary>
	public void StartGoogleAnalytics(){
		SA.Analytics.Google.Manager.SetTrackingId(AnalyticsID);
		SA.Analytics.Google.Manager.StartTracking ();
	}


	public void UpdateAnalytics(string ScreenName){
		SA.Analytics.Google.Manager.Client.SendScreenHit(ScreenName);
	}

		/// <summary>
		/// Sends an event hit. value defaults to 1 when callers pass only category, action and
		/// label.
		/// </summary>
		public void UpdateAnalytics(string Cat,string Act,string Label,int value = 1){
		SA.Analytics.Google.Manager.Client.SendEventHit(Cat,Act,Label,value);
		}

	#endregion

	#region In-App Purchases

public void Purchase_NonConsumable(string InAppID)
	{
		//Calling non consumable purchases
		
		if(UM_InAppPurchaseManager.Client.IsConnected){			
			

			UM_InAppPurchaseManager.Client.Purchase(InAppID);


			// When the store reports the product as owned, only an "Already purchased" popup is
			// shown and no handler is attached.
			if(UM_InAppPurchaseManager.Client.IsProductPurchased(InAppID)) {

				if(NeedPopup){
					GameObject g = Instantiate(PopUpObj) as GameObject;
					g.name = "MyPopup";
					g.transform.SetParent(CanvasObj.transform,false);
					string message = "You have already purchased this product: " + InAppID + " (Inapp)";
					g.GetComponent<PopUp>().setPopUp("Already purchased",message,
					                                 "OK","ok");
				}


				
				
				
			} else {
				
				
				// Attaching before Purchase lets the result reach OnPurchaseFlowFinishedAction,
				// which detaches itself; each call adds one subscription.
				UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
				
				UM_InAppPurchaseManager.Client.Purchase(InAppID);
				
				
			}
			
			
		} else{
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				string message ="Inapp manager not initiated (Inapp)";
				g.GetComponent<PopUp>().setPopUp("Error",message,
				                                 "OK","ok");
			}
		}
	}

public void Purchase_Consumable(string InAppID)
{
	//Calling consumable purchases
	
	if(UM_InAppPurchaseManager.Client.IsConnected){				
		
		// Same subscribe-then-buy order as the non-consumable path; consumables are not checked
		// for prior ownership.
		UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
		
		UM_InAppPurchaseManager.Client.Purchase(InAppID);
		
		
	} else{
		if(NeedPopup){
			GameObject g = Instantiate(PopUpObj) as GameObject;
			g.name = "MyPopup";
			g.transform.SetParent(CanvasObj.transform,false);
			string message ="Inapp manager not initiated (Inapp)";
			g.GetComponent<PopUp>().setPopUp("Error",message,"OK","ok");
		}
	}
	
	
	
	
}


	public void TestPurchase()
	{
		if(UM_InAppPurchaseManager.Client.IsConnected){
			UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
			// Buys the fixed product ID "android.test.Purchased" through
			// AndroidInAppPurchaseManager directly, while the result is taken from the UM client's
			// OnPurchaseFinished.
			AndroidInAppPurchaseManager.Instance.Purchase("android.test.Purchased");
		}else{
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				string message ="Inapp manager not initiated (Inapp)";
				g.GetComponent<PopUp>().setPopUp("Error",message,"OK","ok");
			}
		}
	}

	/// <summary>
	/// Only reports the billing connection result. Purchases check IsConnected rather than anything
	/// stored here.
	/// </summary>
	void OnConnectFinished(UM_BillingConnectionResult result) {
		
		if(result.isSuccess) {
			
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				g.GetComponent<PopUp>().setPopUp("Billing Initiated Success","Successful to purchased (inapp)",
				                                 "OK","ok");
			}
			
		} else {
			
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				g.GetComponent<PopUp>().setPopUp("Billing Initiated Failed","Failed to purchased (inapp)",
				                                 "OK","ok");
			}
		}
	}

	
	

	void OnPurchaseFlowFinishedAction(UM_PurchaseResult result) {
		
		// Detaches first, so each subscription made by a purchase call handles one result. A
		// failed result ends here with no popup.
		UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction;
		
		if(result.isSuccess) {
			
				string message = string.Empty;
				
				// Cash packs: cp_1 adds 1000, cp_2 and cp_4 add 5000, and cp_3 and cp_5 add 20000
				// to total_cash. For example, 2500 stored plus cp_2 gives 7500 in cashTxt. GC must
				// be set, because its label is written without a null check.
				if(result.product.id.Equals("cp_1")){
					int cash = PlayerPrefs.GetInt ("total_cash", 0);
					cash += 1000;
					PlayerPrefs.SetInt ("total_cash", cash);
					GC.cashTxt.text = cash.ToString ();
					message = "Cash pack 1 purchased successfully";

				}else if(result.product.id.Equals("cp_2")){
					int cash = PlayerPrefs.GetInt ("total_cash", 0);
					cash += 5000;
					PlayerPrefs.SetInt ("total_cash", cash);
					GC.cashTxt.text = cash.ToString ();
					message = "Cash pack 2 purchased successfully";

				}else if(result.product.id.Equals("cp_3")){

					int cash = PlayerPrefs.GetInt ("total_cash", 0);
					cash += 20000;
					PlayerPrefs.SetInt ("total_cash", cash);
					GC.cashTxt.text = cash.ToString ();
					message = "Cash pack 3 purchased successfully";

				}else if(result.product.id.Equals("cp_4")){
					int cash = PlayerPrefs.GetInt ("total_cash", 0);
						cash += 5000;
						PlayerPrefs.SetInt ("total_cash", cash);
						GC.cashTxt.text = cash.ToString ();
					message = "Cash pack 4 purchased successfully";
						
					}else if(result.product.id.Equals("cp_5")){
						 int cash = PlayerPrefs.GetInt ("total_cash", 0);
							cash += 20000;
							PlayerPrefs.SetInt ("total_cash", cash);
						GC.cashTxt.text = cash.ToString ();
					message = "Cash pack 5 purchased successfully";
					
					}
				
				// A separate if chain: gp_1 adds 50, gp_2 150, and gp_3 and gp_4 500 to
				// total_gold; it also handles removeAds and unlock_all. An id matching neither
				// chain leaves message empty.
				if(result.product.id.Equals("gp_1")){
					int gold = PlayerPrefs.GetInt ("total_gold", 0);
					gold += 50;
					PlayerPrefs.SetInt ("total_gold", gold);
					GC.goldTxt.text = gold.ToString ();
					message = "Gold pack 1 purchased successfully";

				}else if(result.product.id.Equals("gp_2")){
					int gold = PlayerPrefs.GetInt ("total_gold", 0);
					gold += 150;
					PlayerPrefs.SetInt ("total_gold", gold);
					GC.goldTxt.text = gold.ToString ();
					message = "Gold pack 2 purchased successfully";

				}else if(result.product.id.Equals("gp_3")){

					int gold = PlayerPrefs.GetInt ("total_gold", 0);
					gold += 500;
					PlayerPrefs.SetInt ("total_gold", gold);
					GC.goldTxt.text = gold.ToString ();
					message = "Gold pack 3 purchased successfully";

				}else if(result.product.id.Equals("gp_4")){
					int gold = PlayerPrefs.GetInt ("total_gold", 0);
					gold += 500;
					PlayerPrefs.SetInt ("total_gold", gold);
					GC.goldTxt.text = gold.ToString ();
					message = "Gold pack 4 purchased successfully";
					
				}else if(result.product.id.Equals("removeAds"))
				{
					PlayerPrefs.SetString ("RemoveAds", "true");
					message = "Ads removed successfully";
				}else if(result.product.id.Equals("unlock_all")){
					message = string.Empty;
				}
				
				PlayerPrefs.SetString("RemoveAds","true");
			if(NeedPopup){
				GameObject g = Instantiate(PopUpObj) as GameObject;
				g.name = "MyPopup";
				g.transform.SetParent(CanvasObj.transform,false);
				g.GetComponent<PopUp>().setPopUp("Purchase success",message,
				                                 "OK","ok");
			}
			
			
		}
		
	}

	/// <summary>
	/// Reads the localized price from the Android billing inventory, so that product's details must
	/// already be loaded there.
	/// </summary>
	public string getLocalizePrice(string ProductID){

		return AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails(ProductID).LocalizedPrice;



	}



	#endregion


	#region For Local Notifications

	public void LocalNotifications()
	{
		for(int i=0;i<notificationmanager.Length;i++)
		{
			// Schedules one notification per entry, titled with the product name and firing after
			// that entry's Seconds.
			Singleton<UM_NotificationController>.Instance.ScheduleLocalNotification( Application.productName,notificationmanager[i].Description, notificationmanager[i].Seconds);

		}

	}

	void LoadLaunchNotification () {

		// The handler is attached before the launch id is requested, so the reply has a listener.
		AndroidNotificationManager.Instance.OnNotificationIdLoaded += OnNotificationIdLoaded;
		AndroidNotificationManager.Instance.LocadAppLaunchNotificationId ();
	}
	
	void OnNotificationIdLoaded (int notificationid) {

		// Ids are 1-based: id 2 reads notificationmanager[1]. Ids of 0 or below show nothing.
		if(NeedPopup && notificationid >= 1){
			GameObject g = Instantiate(PopUpObj) as GameObject;
			g.name = "MyPopup";
			g.transform.SetParent(CanvasObj.transform,false);
			string message = "App was laucnhed with notification id: " + notificationid.ToString() + 
							" has reward?: " + notificationmanager[notificationid - 1].isRewarded.ToString() + 
							" type of reward: " + notificationmanager[notificationid - 1].TypeOfReward.ToString() +
							" has value: " + notificationmanager[notificationid - 1].ValueRewards.ToString()			 + " (Local Notifications)";

			g.GetComponent<PopUp>().setPopUp("Notification ",message,"OK","ok");
		}
	}

	#endregion

	#region For Sharing

	public void Share()
	{
		
		
		// Dispatches on ShareType only when CanShare is true. The Share_ methods below skip
		// CanShare and always use their own channel.
		if(CanShare){
			if(ShareType.Equals(typeOfSharing.Facebook_Text))
			{
				UM_ShareUtility.FacebookShare(Description);
			}else if(ShareType.Equals(typeOfSharing.Facebook_ScreenShot))
			{
				StartCoroutine(PostFBScreenshot());
			}else if(ShareType.Equals(typeOfSharing.Facebook_Texture))
			{
				UM_ShareUtility.FacebookShare(Description, ShareTexture);
			}else if(ShareType.Equals(typeOfSharing.Native_Text))
			{
				UM_ShareUtility.ShareMedia(Application.productName, Description);
			}else if(ShareType.Equals(typeOfSharing.Native_ScreenShot))
			{
				StartCoroutine(PostScreenshot());
			}else if(ShareType.Equals(typeOfSharing.Twitter_text))
			{
				UM_ShareUtility.TwitterShare(Description);
			}else if(ShareType.Equals(typeOfSharing.Twitter_ScreenShot))
			{
				StartCoroutine(PostTwitterScreenshot());
			}else if(ShareType.Equals(typeOfSharing.WhatsApp))
			{
				UM_ShareUtility.WhatsappShare(Description, ShareTexture);
			}
			
		}
	}
	
	public void Share_Facebook_Text()
	{
		UM_ShareUtility.FacebookShare(Description);
	}
	public void Share_Facebook_ScreenShot()
	{
		StartCoroutine(PostFBScreenshot());
	}
	public void Share_Facebook_Texture()
	{
		UM_ShareUtility.FacebookShare(Description, ShareTexture);
	}
	public void Share_Native_Text()
	{
		UM_ShareUtility.ShareMedia(Application.productName, Description);
	}
	public void Share_Native_ScreenShot()
	{
		StartCoroutine(PostScreenshot());
	}
	public void Share_Twitter_text()
	{
		UM_ShareUtility.TwitterShare(Description);
	}
	public void Share_Twitter_ScreenShot()
	{
		StartCoroutine(PostTwitterScreenshot());
	}
	public void Share_WhatsApp_Texture()
	{
		UM_ShareUtility.WhatsappShare(Description, ShareTexture);
	}
	
	
	
	
	IEnumerator PostScreenshot() {
		
		// Waiting for the end of the frame lets rendering finish, so ReadPixels copies the
		// complete current frame from the screen.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		// Apply uploads the copied pixels before the texture is passed to the share call.
		tex.Apply();
		
		UM_ShareUtility.ShareMedia(Application.productName, Description, tex);
		
		
		// Destroyed as soon as ShareMedia returns, so each share doesn't leave a full-screen
		// texture behind.
		Destroy(tex);
		
	}
	
	
	/// <summary>
	/// Same capture as PostScreenshot, shared to Twitter.
	/// </summary>
	IEnumerator PostTwitterScreenshot() {
		
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		
		
		UM_ShareUtility.TwitterShare(Description, tex);
		
		Destroy (tex);
		
	}
	
	/// <summary>
	/// Same capture as PostScreenshot, shared to Facebook.
	/// </summary>
	IEnumerator PostFBScreenshot() {
		
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		
		
  
		
		UM_ShareUtility.FacebookShare(Description, tex);
		
		Destroy (tex);
		
	}
	
	#endregion



	#region For Chartboost

	/// <summary>
	/// Creates the SDK session, enables auto-caching, and caches one interstitial and one rewarded
	/// video at the default location. It then attaches the logging and re-cache handlers.
	/// </summary>
	void StartChartboost()
	{
		Chartboost.CreateWithAppId(AppID, AppSignature);
		Chartboost.setAutoCacheAds(true);
		Chartboost.cacheInterstitial(CBLocation.Default);
		Chartboost.cacheRewardedVideo(CBLocation.Default);

		Chartboost.didCloseInterstitial += ClosedChartboostInterstitials;
		Chartboost.didInitialize += didInitialize;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;

	}


	public void ShowChartBoost_Interstitial()
	{

		if(PlayerPrefs.GetString("RemoveAds").Equals("true")){
			return;
		}

		Chartboost.showInterstitial(CBLocation.Default);
	}
	/// <summary>
	/// Fixed reward of 100 Cash, granted later by didCompleteRewardedVideo from the shared pending
	/// fields.
	/// </summary>
	public void ShowChartBoost_RewardedVideo()
	{
		_value = 100;
		_reward = "Cash";
		Chartboost.showRewardedVideo(CBLocation.Default);
	}

	/// <summary>
	/// Stores the caller's reward before showing. Neither rewarded overload checks RemoveAds or
	/// availability.
	/// </summary>
	public void ShowChartBoost_RewardedVideo (string typeOfReward, int valueOfReward) {


		_value = valueOfReward;
		_reward = typeOfReward;

		Chartboost.showRewardedVideo(CBLocation.Default);
	}

	public void ShowMoreGames()
	{
		Chartboost.showMoreApps(CBLocation.Default);
	}

	#endregion


	#region Chartboost

	
	/// <summary>
	/// Re-caches after each close, so an interstitial can be ready for the next hasInterstitial
	/// check.
	/// </summary>
	void ClosedChartboostInterstitials(CBLocation location){
		
		Chartboost.cacheInterstitial(CBLocation.Default);
		
	}
	
	
	private void didInitialize(bool status)
	{
		this.AddLog(string.Format("didInitialize: {0}", status));
	}

	private void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
	{
		this.AddLog(string.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
	}
	
	private void didDismissRewardedVideo(CBLocation location)
	{
		this.AddLog("didDismissRewardedVideo: " + location);
	}
	
	private void didCloseRewardedVideo(CBLocation location)
	{
		this.AddLog("didCloseRewardedVideo: " + location);
	}
	
	private void didClickRewardedVideo(CBLocation location)
	{
		this.AddLog("didClickRewardedVideo: " + location);
	}
	
	private void didCacheRewardedVideo(CBLocation location)
	{
		this.AddLog("didCacheRewardedVideo: " + location);
	}
	
	/// <summary>
	/// Returning showRewardedVideo lets the SDK display the video. The field starts true and
	/// nothing in this class changes it.
	/// </summary>
	private bool shouldDisplayRewardedVideo(CBLocation location)
	{
		this.AddLog("shouldDisplayRewardedVideo @" + location + " : " + this.showRewardedVideo);
		return showRewardedVideo;
	}
	
	private void didCompleteRewardedVideo(CBLocation location, int reward)
	{
		
		// The SDK's own reward argument is only logged. The amount granted is the pending _reward
		// and _value from the last show call.
		if (GC != null) {
			GiveReward (_reward, _value);
			
		}

		// Caches the next rewarded video after each completion.
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		this.AddLog(string.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
	}
	
	private void didDisplayRewardedVideo(CBLocation location)
	{
		this.AddLog("didDisplayRewardedVideo: " + location);
	}
	
	
	void AddLog(string text)
	{
		Debug.Log(text);
		delegateHistory.Insert(0, text +"\n");
		int nbDelegates = delegateHistory.Count;
		// Keeps the 20 newest entries: with 21 entries, RemoveRange(20, 1) drops the oldest one at
		// the end.
		if (nbDelegates > 20)
						delegateHistory.RemoveRange (20, (nbDelegates - 20));

	}
	
	
	/// <summary>
	/// Newest-first log of Chartboost callbacks, filled by AddLog.
	/// </summary>
	List<string> delegateHistory = new List<string>();
	#endregion

}

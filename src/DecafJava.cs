/*
 * A static bridge from Unity scripts to Java code on Android. Each method first checks that the
 * game is running on Android. It then loads the MainActivity class, reads one of its static
 * wrapper objects (analyticsWrapper, bannerWrapper, interstitialWrapper or playWrapper) and calls
 * a named Java method on it with the given arguments. On other platforms most methods do nothing,
 * and the getters return fixed values. The interstitial pair is the exception:
 * AMsetReturnInterstitial stores a target object and method name, and AMshowInterstitial sends
 * that message at once and then clears both, so a target must be set again before each show.
 */
using UnityEngine;

public class DecafJava {
	/// <summary>
	/// Method name sent to interstitialReturnObject when an interstitial is shown outside Android;
	/// it is reset to null after use.
	/// </summary>
	private static string interstitialReturnMethod;
	/// <summary>
	/// Value that GPisSignedIn returns when not on Android; it starts as false.
	/// </summary>
	private static bool isSignedInEditor;
	
	//Constructor
	public DecafJava(){}
	
	/// <summary>
	/// Object that receives the simulated interstitial callback outside Android; it is set together
	/// with interstitialReturnMethod.
	/// </summary>
	private static GameObject interstitialReturnObject = null;
	
	#region ANALYTICS
	/// <summary>
	/// Passes the screen name to the Java analytics wrapper's sendScreen; other platforms send
	/// nothing.
	/// </summary>
	public static void AWsendScreen(string screenName){
		if(Application.platform == RuntimePlatform.Android){
			// Each call builds a new AndroidJavaClass and reads the static field again; nothing is
			// cached between calls.
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("analyticsWrapper");
			jo.Call("sendScreen", screenName);
		}
	}
	
	/// <summary>
	/// Both strings go to the wrapper's sendEvent in this order: category first, then action.
	/// </summary>
	public static void AWsendEvent(string evCategory, string evAction){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("analyticsWrapper");
			jo.Call("sendEvent", evCategory, evAction);
		}
	}
	#endregion ANALYTICS
	
	#region ADMOB
	/// <summary>
	/// Banner visibility is switched entirely on the Java side; off Android neither show nor hide
	/// has any effect.
	/// </summary>
	public static void AMshowBanner(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("bannerWrapper");
			jo.Call("show");
		}
	}
	
	public static void AMhideBanner(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("bannerWrapper");
			jo.Call("hide");
		}
	}
	
	/// <summary>
	/// On Android the Java wrapper shows the ad and handles the return action registered earlier;
	/// elsewhere the registered callback fires straight away, as if the ad had closed at once.
	/// </summary>
	public static void AMshowInterstitial(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("interstitialWrapper");
			jo.Call("show");
		}
		else{
			//Test en Unity Editor.
			interstitialReturnObject.SendMessage(interstitialReturnMethod);
			// Clearing both fields makes each registration fire only once, so
			// AMsetReturnInterstitial must run again before the next show outside Android.
			interstitialReturnObject = null;
			interstitialReturnMethod = null;
		}
	}
	
	/// <summary>
	/// Call this before AMshowInterstitial, so the game knows which object and method to notify
	/// when the ad ends.
	/// </summary>
	public static void AMsetReturnInterstitial(GameObject obj, string method){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("interstitialWrapper");
			// Only the object's name reaches Java, so the target has to be findable by that name
			// when the callback comes.
			jo.Call("setReturnAction",obj.name, method);
		}
		else{
			// Off Android the object reference itself is kept, and AMshowInterstitial sends the
			// message to it directly.
			interstitialReturnObject = obj;
			interstitialReturnMethod = method;
		}
	}
	#endregion ADMOB

	#region PLAYGAMES
	/// <summary>
	/// Every GP method goes through the activity's playWrapper field; off Android this returns the
	/// stored isSignedInEditor flag.
	/// </summary>
	public static bool GPisSignedIn(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			return jo.Call<bool>("isSignedIn");
		}
		else{
			return isSignedInEditor;
		}
	}
	
	/// <summary>
	/// Off Android a connection is never reported as in progress.
	/// </summary>
	public static bool GPisConnecting(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			return jo.Call<bool>("isConnecting");
		}
		else{
			return false;
		}
	}
	
	public static void GPLogIn(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			jo.Call("logIn");
		}
	}
	
	public static void GPLogOut(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			jo.Call("logOut");
		}
	}
	
	/// <summary>
	/// The score is passed to submitScore as a 64-bit long; off Android it is dropped.
	/// </summary>
	public static void GPsendScore(long score){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			jo.Call("submitScore", score);
		}
	}
	
	/// <summary>
	/// Off Android this returns 0, and the rank getters below return "N/A", so callers always have
	/// something to display.
	/// </summary>
	public static long GPgetMaxScore(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			return jo.Call<long>("getMaxScore");
		}
		else{
			return 0L;
		}
	}
	
	public static string GPgetMaxScoreRank(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			return jo.Call<string>("getMaxScoreRank");
		}
		else{
			return "N/A";
		}
	}
	
	public static long GPgetAccScore(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			return jo.Call<long>("getAccScore");
		}
		else{
			return 0L;
		}
	}
	
	public static string GPgetAccScoreRank(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			return jo.Call<string>("getAccScoreRank");
		}
		else{
			return "N/A";
		}
	}
	
	/// <summary>
	/// The leaderboard and achievement screens are opened on the Java side and return nothing; off
	/// Android these calls do nothing.
	/// </summary>
	public static void GPdisplayLeaderboard(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			jo.Call("displayLeaderboard");
		}
	}
	
	public static void GPdisplayAccleaderboard(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			jo.Call("displayAccleaderboard");
		}
	}
	
	public static void GPdisplayAchievements(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.decaf.unityplayer.MainActivity");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("playWrapper");
			jo.Call("displayAchievements");
		}
	}
	#endregion PLAYGAMES
	
	#region ANDROIDSHARE
	/// <summary>
	/// Unlike the other methods, this uses UnityPlayer's currentActivity directly rather than a
	/// wrapper field, and calls its shareTextPlain with no arguments.
	/// </summary>
	public static void shareTextPlain(){
		if(Application.platform == RuntimePlatform.Android){
			AndroidJavaObject jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jo.Call("shareTextPlain");
		}
	}
	#endregion ANDROIDSHARE
}

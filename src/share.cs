/*
 * Shares a fixed subject and text through an Android send intent and opens a store search. Both
 * rely on Android-side mechanisms.
 */
using UnityEngine;

public class share : MonoBehaviour 
{

	string subject = "CALDERIO Games";
	string body = "https://play.google.com/store/apps/details?id=com.calderio.snakesandladders2dclassic";

	public void shareText()
	{	
		// Builds an ACTION_SEND intent of type text/plain through JNI, adds the subject and text
		// extras, and starts it from Unity's current activity. AndroidJavaClass works only in the
		// Android player.
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);		 
	}

	public void OpenMoreGames()
	{
		Application.OpenURL ("market://search?q=aldelia");
	}

}

// Stand-ins for the ad helpers and Flurry analytics: each call is printed, nothing is shown or sent.
using UnityEngine;

public class AdsHandler
{
	static AdsHandler instance;

	// The device's ad bridge, made by loadAndroidNative.
	public AndroidJavaObject obj;

	public static AdsHandler Instance
	{
		get
		{
			if (instance == null)
				instance = new AdsHandler();
			return instance;
		}
	}

	public void loadAndroidNative()
	{
		obj = new AndroidJavaObject("AdsClass");
	}

	public void VisibleAdmob() { Host.Print("ads VisibleAdmob"); }
	public void HideAdmob() { Host.Print("ads HideAdmob"); }
	public void ShowAdmobInterstitial() { Host.Print("ads ShowAdmobInterstitial"); }
	public void ShowLeadboltAlert() { Host.Print("ads ShowLeadboltAlert"); }
	public void ShowLeadboltInterstitial() { Host.Print("ads ShowLeadboltInterstitial"); }
	public void LoadZalvozoMoreFun() { Host.Print("ads LoadZalvozoMoreFun"); }
}

public class AdsController
{
	public static void ShowChartboostManually() { Host.Print("ads ShowChartboostManually"); }
	public static void showLeadboltAlertManually() { Host.Print("ads showLeadboltAlertManually"); }
}

public class FlurryAgent
{
	static FlurryAgent instance;

	public static FlurryAgent Instance
	{
		get
		{
			if (instance == null)
				instance = new FlurryAgent();
			return instance;
		}
	}

	public void logEvent(string eventName)
	{
		Host.Print("flurry " + eventName);
	}
}

// Zastupca (stand-in) za reklamne sluzby: nic nenacitava zo siete, reklamu len ohlasi na konzole.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>
		/// Always true in this stub, unlike Unity Ads, which reports whether an ad is ready.
		/// </summary>
		public static bool IsReady(string placementId) { return true; }
		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Reklama: " + placementId);
			// Calls back at once with Finished and shows nothing, unlike Unity Ads, which calls
			// back only after the ad closes.
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddKeyword(string keyword) { return this; }
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) { }
		public void Show() { }
		public void Hide() { }
		public void Destroy() { }
	}

	public class InterstitialAd
	{
		private string adUnitId;
		private bool nacitana = false;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { nacitana = true; }
		public bool IsLoaded() { return nacitana; }
		public void Show()
		{
			UnityEngine.Debug.Log("Reklama: " + adUnitId);
			nacitana = false;
		}
		public void Destroy() { nacitana = false; }
	}
}

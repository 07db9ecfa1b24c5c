// A plain stand-in for the mobile ads plugin: no network; it prints what a player would see.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public enum AdSize { Banner }
	public enum AdPosition { Bottom }

	public class InterstitialAd {
		bool loaded;

		public InterstitialAd (string adUnitId) {
		}
		/// <summary>
		/// Here IsLoaded turns true at once, while the real plugin becomes ready only after an
		/// asynchronous load.
		/// </summary>
		public void LoadAd (AdRequest request) {
			loaded = true;
			Console.WriteLine ("interstitial loaded");
		}
		public bool IsLoaded () {
			return loaded;
		}
		public void Show () {
			loaded = false;
			Console.WriteLine ("interstitial shown");
		}
		public void Destroy () {
			Console.WriteLine ("interstitial removed");
		}
	}

	public class BannerView {
		public BannerView (string adUnitId, AdSize size, AdPosition position) {
		}
		public void LoadAd (AdRequest request) {
			Console.WriteLine ("banner shown");
		}
		public void Destroy () {
			Console.WriteLine ("banner removed");
		}
	}
}

// Stand-in for the Google Mobile Ads service: no ad is loaded or shown. A banner keeps what it is
// given and the request it was asked to load until it is destroyed; a request keeps its test devices.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public readonly int Width;
		public readonly int Height;

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public class AdRequest
	{
		public readonly List<string> TestDevices = new List<string>();

		public class Builder
		{
			private readonly AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId)
			{
				request.TestDevices.Add(deviceId);
				return this;
			}

			public AdRequest Build()
			{
				return request;
			}
		}
	}

	public class BannerView
	{
		/// <summary>The banner that last asked for an ad, for the player to print.</summary>
		public static BannerView loaded;

		public readonly string AdUnitId;
		public readonly AdSize Size;
		public readonly AdPosition Position;
		public AdRequest Request;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			AdUnitId = adUnitId;
			Size = adSize;
			Position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Request = request;
			loaded = this;
		}

		public void Destroy()
		{
			if (loaded == this)
			{
				loaded = null;
			}
		}
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}

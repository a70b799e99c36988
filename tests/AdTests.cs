using System.Linq;
using App.Text;
using UnityEngine;
using Xunit;

public class AdTests : PlayerTest
{
	static bool Has(string call) { return Host.JavaCalls.Contains(call); }

	[Fact]
	public void K01_MopubAirpushInitialisesOncePostsVideosAndMakesAds()
	{
		// Static flags are reset first so that banner creation and release before initialisation
		// can be shown to make no Java calls.
		MopubAirpush.IsInitialized = false; MopubAirpush.EnableRewardedFlow = false; MopubAirpush.FetchCounter = 0;
		MopubAirpush.UnityActivity = MopubAirpush.VideoAdHandle = MopubAirpush.InterstitialAd = MopubAirpush.RewardedAd = null;
		MopubAirpush.CreateBanner("banner"); MopubAirpush.ReleaseSdk();
		Assert.Empty(Host.JavaCalls);
		string activity = StringTable.GetString137() + "." + StringTable.GetString1(), post = activity + "." + StringTable.GetString144() + "(runnable)";
		MopubAirpush.InitializeSdk(7, "key");
		Assert.True(Has("static " + StringTable.GetString148() + "." + StringTable.GetString9() + "(7)"));
		Assert.True(Has("static " + StringTable.GetString138() + "." + StringTable.GetString139() + " = " + activity));
		Assert.True(Has("static " + StringTable.GetString140() + "." + StringTable.GetString141() + "(key)"));
		Assert.True(Host.JavaCalls.Last() == post && MopubAirpush.RewardedAd == null);
		Assert.True(Host.Logs.Contains("Error: " + StringTable.GetString145()));
		int count = Host.JavaCalls.Count;
		// A second call while IsInitialized is set adds no Java calls.
		MopubAirpush.InitializeSdk(7, "key");
		Assert.Equal(count, Host.JavaCalls.Count);
		MopubAirpush.IsInitialized = false; MopubAirpush.EnableRewardedFlow = true;
		MopubAirpush.InitializeSdk(7, "key");
		Assert.True(MopubAirpush.RewardedAd != null && Has(StringTable.GetString154() + "." + StringTable.GetString159() + "()"));
		// Drops the expected error line from the shared log once it has been checked.
		Debug.logs.RemoveAll(line => line == "Error: " + StringTable.GetString145());
		string play = StringTable.GetString146() + "." + StringTable.GetString160() + "()";
		// Over nine ticks the play call is made on ticks 1, 4 and 7, and HZVideoAd shows on ticks
		// 3, 6 and 9.
		for (int call = 1; call <= 9; call++)
		{
			int plays = Host.JavaCalls.Count(c => c == play), shown = HZVideoAd.shown;
			MopubAirpush.TickAndShowVideo();
			Assert.Equal(call % 3 == 1 ? plays + 1 : plays, Host.JavaCalls.Count(c => c == play));
			Assert.Equal(call % 3 == 0 ? shown + 1 : shown, HZVideoAd.shown);
		}
		MopubAirpush.ShowInterstitial("unit");
		// The repeated request must not issue a second show call for the same unit.
		MopubAirpush.ShowInterstitial("unit");
		Assert.Equal(1, Host.JavaCalls.Count(c => c == StringTable.GetString154() + "." + StringTable.GetString155() + "(unit)"));
		MopubAirpush.CreateBanner("banner");
		Assert.True(MopubAirpush.BannerAd != null && Has("new " + StringTable.GetString164() + "(" + activity + ", banner)"));
		MopubAirpush.LoadBannerAsync();
		Assert.Equal(2, Host.JavaCalls.Count(c => c == StringTable.GetString164() + "." + StringTable.GetString161() + "()"));
		MopubAirpush.CloseAds();
		Assert.Equal(4, Host.JavaCalls.Count(c => c == StringTable.GetString154() + "." + StringTable.GetString159() + "()"));
		MopubAirpush.ReleaseSdk();
		Assert.True(Has("static " + StringTable.GetString138() + "." + StringTable.GetString153() + "(" + activity + ")"));
	}
}

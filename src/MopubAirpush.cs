/*
 * Drives a set of Android ad objects from Unity through JNI. InitializeSdk finds the Unity
 * activity, gives it to Java classes, creates the shared SdkHelper and queues rewarded setup. Most
 * other methods hand an AndroidJavaRunnable to the activity through one shared method name, and
 * the Java objects are built and called inside that runnable. The activity, helper and ad handles
 * are static fields shared by every call. InitializeSdk should run first: ShowInterstitial,
 * LoadBannerAsync and CloseAds call through UnityActivity, and only InitializeSdk and
 * TickAndShowVideo assign it.
 */
using UnityEngine;
using App.Text;



public class MopubAirpush
{
    public static UnityEngine.AndroidJavaObject BannerAd;
    public static UnityEngine.AndroidJavaObject InterstitialAd;      //广告实例
    public static UnityEngine.AndroidJavaObject RewardedAd;
    public static UnityEngine.AndroidJavaObject UnityActivity;      //安卓原生Activity对象
    public static UnityEngine.AndroidJavaObject VideoAdHandle;      //视频实例
    public static UnityEngine.AndroidJavaObject SdkHelper;
    public static UnityEngine.AndroidJavaObject ConfigHandle;

    /// <summary>
    /// Set only at the end of InitializeSdk and never cleared; it gates InitializeSdk, ReleaseSdk
    /// and CreateBanner.
    /// </summary>
    public static bool IsInitialized = false;
    /// <summary>
    /// Counts TickAndShowVideo calls and is tested modulo 3 both before and after the increment.
    /// </summary>
    public static int FetchCounter = 0;
    /// <summary>
    /// Runnables that are posted more than once are created on first use and reused after that.
    /// </summary>
    private static AndroidJavaRunnable mopRun;
    private static AndroidJavaRunnable videoRunnable;
    private static AndroidJavaRunnable yuansheng;
    private static AndroidJavaRunnable closeAdsRunnable;
    /// <summary>
    /// Set before the interstitial runnable is posted and never cleared, so ShowInterstitial posts
    /// at most once.
    /// </summary>
    private static bool interstitialPosted;

    /// <summary>
    /// When false, InitRewardedOnUiThread does nothing and RewardedAd stays null.
    /// </summary>
    public static bool EnableRewardedFlow = false;

    /// <summary>
    /// 初始化广告SDK
    /// </summary>
    /// <param name="tag">给每个广告发送位置进行记录</param>
    /// <param name="adnum">广告编号key</param>
    public static void InitializeSdk(int  tag,string adnum)
    {
        // Later calls return here, so the tag is counted and the setup runs only once.
        if (IsInitialized)
        {
            return;
        }
        IncrDspGenreCount(tag);
        AndroidJavaClass ju1 = new AndroidJavaClass(StringTable.GetString137());
        UnityActivity = ju1.GetStatic<AndroidJavaObject>(StringTable.GetString1());
        AndroidJavaClass jc = new AndroidJavaClass(StringTable.GetString138());
        // Stores the activity in a static field of a Java class, and ReleaseSdk calls that same
        // class with it.
        jc.SetStatic<AndroidJavaObject>(StringTable.GetString139(),UnityActivity);

        // The helper is later passed to the interstitial, rewarded and banner objects, so those
        // need this step first.
        SdkHelper = new AndroidJavaObject(StringTable.GetString140());
        SdkHelper.CallStatic(StringTable.GetString141(), adnum);

        AndroidJavaObject javaNehandler = new AndroidJavaObject(StringTable.GetString142());
        javaNehandler.Call(StringTable.GetString143(), new object[] { UnityActivity });
        if (mopRun == null)
        {
            mopRun = new AndroidJavaRunnable(InitRewardedOnUiThread);
        }
        UnityActivity.Call(StringTable.GetString144(), mopRun);

        Debug.LogError(StringTable.GetString145());
        // Set after posting, so IsInitialized can be true before InitRewardedOnUiThread has run.
        IsInitialized = true;
    }

    /// <summary>
    /// 每三次调用播放一次视频广告。
    /// </summary>
    public static void TickAndShowVideo()
    {
        // With FetchCounter starting at 0, calls 1, 4, 7 post the native video, and calls 3, 6, 9
        // reach a counter of 3, 6, 9 and show HZVideoAd if it is available.
        if (FetchCounter % 3 == 0)
        {
            // Looks up the activity here, so this path works even if InitializeSdk never ran.
            if (UnityActivity == null)
            {
                AndroidJavaClass ju1 = new AndroidJavaClass(StringTable.GetString137());
                UnityActivity = ju1.GetStatic<AndroidJavaObject>(StringTable.GetString1());
            }
            if (VideoAdHandle == null)
            {
                VideoAdHandle = new AndroidJavaObject(StringTable.GetString146(), new object[] { UnityActivity });
            }
            if (videoRunnable == null)
            {
                videoRunnable = new AndroidJavaRunnable(ShowVideoOnUiThread);
            }
            UnityActivity.Call(StringTable.GetString144(), videoRunnable);
        }
        ++FetchCounter;
        if (FetchCounter % 3 == 0 && HZVideoAd.isAvailable(StringTable.GetString147()))
        {
            HZVideoAd.show(StringTable.GetString147());
        }


        // Runs on every call, whether or not anything was shown.
        HZVideoAd.fetch(StringTable.GetString147());
    }

    /// <summary>
    /// 创建并展示插屏广告
    /// </summary>
    public static void ShowInterstitial(string adUnitId)
    {
        // InterstitialAd is assigned later, on the UI thread, so the post itself is marked here and a
        // second call made before that runnable runs returns too.
        if (InterstitialAd != null || interstitialPosted)
        {
            return;
        }
        interstitialPosted = true;

        UnityActivity.Call(StringTable.GetString144(), new AndroidJavaRunnable(() =>
        {
            // The lambda captures adUnitId, and the Java object is assigned only when the runnable
            // executes.
            InterstitialAd = new AndroidJavaObject(StringTable.GetString154(), new object[] { UnityActivity });
            InterstitialAd.Call(StringTable.GetString155(), adUnitId);
            InterstitialAd.Set<bool>(StringTable.GetString162(), true);
            InterstitialAd.Call(StringTable.GetString157(), SdkHelper);
            InterstitialAd.Call(StringTable.GetString163(), true);
            InterstitialAd.Call(StringTable.GetString159());
        }));
    }

    private static void IncrDspGenreCount(int tag)
    {
        AndroidJavaObject fcramManager = new AndroidJavaObject(StringTable.GetString148());
        fcramManager.CallStatic(StringTable.GetString9(), tag);
        fcramManager.CallStatic(StringTable.GetString10(), StringTable.GetString149());
        fcramManager.CallStatic(StringTable.GetString150(), false);
    }

    /// <summary>
    /// 加载横幅广告
    /// </summary>
    public static void LoadBannerAsync()
    {
        if (yuansheng == null)
        {
            yuansheng = new AndroidJavaRunnable(LoadBannerOnUiThread);
        }
        UnityActivity.Call(StringTable.GetString144(), yuansheng);
    }

    /// <summary>
    /// 关闭广告
    /// </summary>
    public static void CloseAds()
    {
        if (closeAdsRunnable == null)
        {
            closeAdsRunnable = new AndroidJavaRunnable(CloseAdsOnUiThread);
        }
        UnityActivity.Call(StringTable.GetString144(), closeAdsRunnable);
    }

    /// <summary>
    /// 游戏退出时释放SDK
    /// </summary>
    public static void ReleaseSdk()
    {
        // Only releases after initialization, and IsInitialized stays true afterwards.
        if (!IsInitialized)
        {
            return;
        }

        AndroidJavaClass airpush = new AndroidJavaClass(StringTable.GetString151());
        // Both calls pass the activity that InitializeSdk stored.
        airpush.CallStatic(StringTable.GetString152(), UnityActivity);
        AndroidJavaClass jc = new AndroidJavaClass(StringTable.GetString138());
        jc.CallStatic(StringTable.GetString153(), UnityActivity);
    }

    /// <summary>
    /// 创建横幅广告
    /// </summary>
    /// <param name="eventString">广告位编号</param>
    public static void CreateBanner(string eventString)
    {
        if (!IsInitialized)
        {
            return;
        }

        UnityActivity.Call(StringTable.GetString144(), new AndroidJavaRunnable(() =>
        {
            // Each call builds a new banner and replaces BannerAd, and LoadBannerAsync later uses
            // whichever banner is current.
            BannerAd = new AndroidJavaObject(StringTable.GetString164(), new object[] { UnityActivity, eventString });
            BannerAd.Call(StringTable.GetString165(), new object[] { SdkHelper });
            BannerAd.Call(StringTable.GetString161());
        }));
    }

    static void InitRewardedOnUiThread()
    {
        if (EnableRewardedFlow)
        {
            // Built in the same way as the interstitial, but with a fixed unit string, and
            // SdkHelper receives the activity and this object before the final call.
            RewardedAd = new AndroidJavaObject(StringTable.GetString154(), new object[] { UnityActivity });
            RewardedAd.Call(StringTable.GetString155(), StringTable.GetString156());
            RewardedAd.Call(StringTable.GetString157(), SdkHelper);
            SdkHelper.CallStatic(StringTable.GetString158(), UnityActivity, RewardedAd);
            RewardedAd.Call(StringTable.GetString159());
        }
    }
    static void ShowVideoOnUiThread()
    {
        // Relies on VideoAdHandle, which TickAndShowVideo creates before posting this runnable.
        VideoAdHandle.Call(StringTable.GetString160());
    }

    static void LoadBannerOnUiThread()
    {
        // Calls whatever BannerAd holds when the runnable executes.
        BannerAd.Call(StringTable.GetString161());
    }


    static void CloseAdsOnUiThread()
    {
        // Makes the same final call used when each ad was set up, and only on the interstitial and
        // rewarded ads that exist; banner and video are not touched.
        if (InterstitialAd != null)
        {
            InterstitialAd.Call(StringTable.GetString159());
        }

        if (RewardedAd != null)
        {
            RewardedAd.Call(StringTable.GetString159());
        }
    }
}

/*
 * Connects C# code to ad objects on the Android side through Unity's AndroidJavaObject. AdDislike
 * forwards calls by Java method name to the ad object it is given. The extension classes map the
 * AdOrientation and AdSlotType enums to the integer codes handed to Android. BUExpressSplashAd
 * exposes splash-ad listener setters and Dispose.
 */
using System;
using UnityEngine;

namespace ByteDance.Union
{
    /**
     * <summary>广告dislike回调</summary>
     */
    public sealed class AdDislike
    {
        /// <summary>
        /// Java-side ad object; every call is resolved by the method name string at run time, so
        /// those names must match the Java methods exactly.
        /// </summary>
        private readonly AndroidJavaObject ad;

        /// <summary>
        /// Internal, so only code in this assembly can wrap an Android ad object in an AdDislike.
        /// </summary>
        internal AdDislike(AndroidJavaObject ad)
        {
            this.ad = ad;
        }

        /**
        * <summary>弹出广告dislike回复弹窗</summary>
        */
        public void ShowDislikeDialog()
        {
            ad.Call("showDislikeDialog");
        }

        /**
        * <summary>设置dislike选择的回调</summary>
        *
        * <param name="listener">监听器</param>
        */
        public void SetDislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            // The C# listener is wrapped in a DislikeInteractionCallback, and that wrapper, not
            // the listener itself, is what the Java side receives.
            var callback = new DislikeInteractionCallback(listener);

            ad.Call("setDislikeInteractionCallback", callback);
        }
    }

    internal static class AdOrientationAndroid
    {
        /// <summary>
        /// Extension method called as orientation.ToAndroid(): Vertical gives 1 and Horizontal
        /// gives 2.
        /// </summary>
        public static int ToAndroid(this AdOrientation orientation)
        {
            switch (orientation)
            {
                case AdOrientation.Vertical:
                    return 1;
                case AdOrientation.Horizontal:
                    return 2;
                default:
                    // Any enum value other than the two handled, including one made by casting an
                    // int, throws instead of sending an unknown code to Android.
                    throw new NotSupportedException(
                        string.Format("Unknown AdOrientation:{0}", orientation));
            }
        }
    }

    internal static class AdSlotTypeAndroid
    {
        /// <summary>
        /// Codes run 1 to 5 and then 7 to 9, so no slot type maps to 6; any value without a case
        /// throws NotSupportedException.
        /// </summary>
        public static int ToAndroid(this AdSlotType type)
        {
            switch (type)
            {
                case AdSlotType.Banner:
                    return 1;
                case AdSlotType.InteractionAd:
                    return 2;
                case AdSlotType.Splash:
                    return 3;
                case AdSlotType.CachedSplash:
                    return 4;
                case AdSlotType.Feed:
                    return 5;
                case AdSlotType.RewardVideo:
                    return 7;
                case AdSlotType.FullScreenVideo:
                    return 8;
                case AdSlotType.DrawFeed:
                    return 9;
                default:
                    throw new NotSupportedException(
                        string.Format("Unknown AdSlotType: {0}", type));
            }
        }
    }

    /**
     * <summary>开屏广告</summary>
     */
    public sealed class BUExpressSplashAd
    {
        /**
        * <summary>设置开屏广告的互动监听器。</summary>
        * 
        * <param name="listener">广告的互动监听器</param>
        */
        public void SetSplashInteractionListener(ISplashAdInteractionListener listener)
        {
        }
        /**
        * <summary>设置App下载监听器</summary>
        * 
        * <param name="listener">监听器</param>
        */
        public void SetDownloadListener(IAppDownloadListener listener)
        {
        }
        /**
        * <summary>释放开屏广告</summary>
        */
        public void Dispose()
        {
        }
    }
}

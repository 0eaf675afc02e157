// Stand-in for the ad SDK: the types that Union.cs names and no file of the game holds. No ads are shown here.
namespace ByteDance.Union
{
    public enum AdOrientation { Vertical, Horizontal }

    public enum AdSlotType { Banner, InteractionAd, Splash, CachedSplash, Feed, RewardVideo, FullScreenVideo, DrawFeed }

    public interface IDislikeInteractionListener { }

    public interface ISplashAdInteractionListener { }

    public interface IAppDownloadListener { }

    /// <summary>Made from a listener, to be handed to the Java side.</summary>
    public sealed class DislikeInteractionCallback
    {
        public DislikeInteractionCallback(IDislikeInteractionListener listener) { }
    }
}

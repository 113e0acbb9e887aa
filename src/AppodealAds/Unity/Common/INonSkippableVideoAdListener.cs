/*
 * Callbacks for a non-skippable video ad's lifecycle: loaded, failed to load, shown, finished and
 * closed.
 */
namespace AppodealAds.Unity.Common
{
    public interface INonSkippableVideoAdListener
    {
        void onNonSkippableVideoLoaded();

        void onNonSkippableVideoFailedToLoad();

        void onNonSkippableVideoShown();

        void onNonSkippableVideoFinished();

        void onNonSkippableVideoClosed(bool finished);
    }
}

// Stand-in for the back-button ad plug-in (not the ad service): it shows no ad, so the back button
// is never taken by an ad.
namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd()
        {
        }

        /// <summary>Whether an ad was shown for the back press: never.</summary>
        public static bool onBackPressed(string gameObjectName) => false;
    }
}

/*
 * Shows interstitial ads through the registered ads service, in a startup and a gameplay variant
 * that differ only in tag and timeout. Both skip the ad without waiting when the ads service is
 * missing or no connection is reported.
 */
using System.Collections;
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Platform.Ads;

namespace Joe
{
    public class AdsController : MessageBehaviour
    {
        public bool HasInternetConnection
        {
            get
            {
                // Stays false unless the information service answers the "net.connected" query. A
                // missing service or a failed query logs a warning and reports no connection.
                bool isInternetConnected = false;
                var service = Dalrovik.Platform.Core.ServiceRegistry.GetService<Dalrovik.Platform.Core.IInformationService>();
                if(service == null || !service.Query("net.connected", out isInternetConnected))
                {
                    Debug.LogWarning("Could not check internet connection for AdsController.");
                }
                return isInternetConnected;
            }
        }

        public IAdsService Ads
        {
            get
            {
                return Dalrovik.Platform.Core.ServiceRegistry.GetService<IAdsService>();
            }
        }

        public IEnumerator ShowStartupInterstitial()
        {
            const string STARTUP_INTERSTITIAL_TAG = "startup_interstitial";
            const float STARTUP_TIME_BEFORE_TIMEOUT = 4f;
            yield return ShowInterstitial(STARTUP_INTERSTITIAL_TAG, STARTUP_TIME_BEFORE_TIMEOUT);
        }

        public IEnumerator ShowGameplayInterstitial()
        {
            const string GAMEPLAY_INTERSTITIAL_TAG = "gameplay_interstitial";
            const float GAMEPLAY_TIME_BEFORE_TIMEOUT = 1f;
            yield return ShowInterstitial(GAMEPLAY_INTERSTITIAL_TAG, GAMEPLAY_TIME_BEFORE_TIMEOUT);
        }

        private IEnumerator ShowInterstitial(string adTag, float timeout)
        {
            IAdsService ads = Ads;
            if(ads == null)
            {
                yield break;
            }
            
            if(!HasInternetConnection)
            {
                yield break;
            }

            // Yields whatever the ads service returns for this tag and timeout, so the caller's
            // coroutine waits on it.
            yield return ads.ShowInterstitial(adTag, timeout);
        }
    }
}

/*
 * Governs a rewarded video ad tied to battle progress. A reward becomes available once four things
 * hold: a configured trigger battle is completed, a countdown of completed battles reaches zero,
 * the Fuse service reports an ad for the "burner" placement, and a connection is reported. Showing
 * the video pauses audio, and a successful showing rolls a new countdown from the configured
 * range. Ads are preloaded when scenes load and when the store opens.
 */
using System.Collections;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Messages;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Fuse;
using UnityEngine;
using DefaultData;
using Userdata;
using System;

namespace Joe
{
    public class IncentivizedBurnerController : MessageBehaviour
    {
        public bool RewardAvailible
        {
            get
            {
                if (!HasCompletedTriggers())
                    return false;

                return IsVideoGoodToGo();
            }
        }

        [Inject]
        public DataController DataController
        {
            get;
            set;
        }

		[Inject]
		public UserdataController UserdataController
		{
			get;
			set;
		}

		[Inject]
		public BattleController BattleController
		{
			get;
			set;
		}

        [Inject]
        public AudioController AudioController
        {
            get;
            set;
        }
		
        /// <summary>
        /// Defaults come from DataController. m_userdata shares the object held by
        /// UserdataController when present, so changes to the countdown show in TheUserdata;
        /// otherwise it is a fresh object.
        /// </summary>
        private DefaultData.IncentivizedBurnerController m_defaults;
        private Userdata.IncentivizedBurner m_userdata;
        private string m_adId = "burner";

        public override void Setup()
        {
            base.Setup();

            if (DataController != null)
            {
                DefaultData.DefaultData defaultData = DataController.GetByType<DefaultData.DefaultData>();
                if (defaultData != null)
                {
                    m_defaults = defaultData.incentivizedBurnerController;
                }
            }

            if(UserdataController != null && UserdataController.TheUserdata != null && UserdataController.TheUserdata.incentivizedBurner != null)
            {
                m_userdata = UserdataController.TheUserdata.incentivizedBurner;
            }
            else
            {
                m_userdata = new Userdata.IncentivizedBurner();
            }

            // -1 marks a countdown that was never rolled, so a first roll is made here.
            if(m_userdata.winsUntilTrigger == -1)
            {
                ResetWins();
            }
        }

        #region Completion Count
        [Message(1073741823)]
        public void OnBattleCompletedMessage(BattleCompletedMessage message)
        {
            // Counting starts only once the trigger battle is completed and stops at zero, so the
            // count never goes negative.
            if (HasCompletedBattleTrigger() && m_userdata.winsUntilTrigger > 0)
                m_userdata.winsUntilTrigger--;
        }
        #endregion

        [Message(1073741823)]
        public void OnMultiSceneLoadedMessage(MultiSceneLoadedMessage message)
        {
            PreloadAd();
        }

        [Message(1073741823)]
        public void OnStoreShownMessage(StoreShownMessage message)
        {
            PreloadAd();
        }

        public IEnumerator ShowVideo(Action<bool> videoPlayedCallback)
        {
            // When no reward is available, the callback is not invoked at all.
            if (!RewardAvailible)
                yield break;

            // Audio stays paused while the ad response is awaited and is resumed whatever the
            // outcome.
            AudioController.PauseEverything();

            IFuseService fuse = ServiceRegistry.GetService<IFuseService>();
            var response = fuse.ShowIncentivizedVideoAd(m_adId);
            yield return response;
            Debug.Log("Fuse show response " + response.Code.ToString());
            AudioController.UnpauseEverything();

            // Only a Success code counts; any other code leaves the countdown unchanged and
            // reports false.
            bool success = response.Code == FuseResponseCode.Success;
            if (success)
            {
                ResetWins();
            }

            if (videoPlayedCallback != null)
            {
                videoPlayedCallback(success);
            }
        }

        private bool HasCompletedBattleTrigger()
        {
            return BattleController.IsBattleCompleted(m_defaults.battleTrigger.zone, m_defaults.battleTrigger.depth, m_defaults.battleTrigger.node);
        }

		/// <summary>
		/// Both the trigger battle and a countdown of zero or less are required. The countdown
		/// alone is not enough, since it only moves after the trigger battle.
		/// </summary>
		private bool HasCompletedTriggers()
		{
            if (!HasCompletedBattleTrigger())
                return false;

            if (m_userdata.winsUntilTrigger > 0)
                return false;

            return true;
		}

        private void PreloadAd()
        {
            IFuseService fuse = ServiceRegistry.GetService<IFuseService>();
            if (fuse == null)
                return;

            fuse.PreloadAd(m_adId);
        }

        private void ResetWins()
		{
            // Random.Range with ints excludes its upper bound, so the +1 makes the maximum
            // reachable: with min 2 and max 4 the result is 2, 3 or 4.
            m_userdata.winsUntilTrigger = UnityEngine.Random.Range(m_defaults.minWinsUntilTrigger, m_defaults.maxWinsUntilTrigger + 1);
		}

		private bool IsVideoGoodToGo()
		{
			return HasVideoAvailable() && HasInternetConnection();
		}
		
		private bool HasInternetConnection()
		{
			bool isInternetConnected = false;
            var service = ServiceRegistry.GetService<IInformationService>();
            if (service == null || !service.Query("net.connected", out isInternetConnected))
			{
				Debug.LogWarning("Could not check internet connection for energy incent video.");
			}
			return isInternetConnected;
		}
        
		/// <summary>
		/// False when no Fuse service is registered.
		/// </summary>
		private bool HasVideoAvailable()
		{
            bool available = false;
            IFuseService fuse = ServiceRegistry.GetService<IFuseService>();
            if (fuse != null)
            {
                available = fuse.CheckForAds(m_adId);
            }

            return available;
		}
    }
}

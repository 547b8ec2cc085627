/*
 * Offers the player extra hearts in exchange for watching a rewarded video ad. Setup loads tuning
 * defaults and the per-user failure counters. Game-over messages then update those counters, and
 * loading a loadout scene preloads the ad. TryToQueryUser is a coroutine that checks trigger
 * progress, makes a random roll weighted by the current battle's failures, and confirms the ad is
 * available and the device is online. It then shows a confirmation dialog and plays the video with
 * audio paused. A successful ad sends IncentivizedHeartReceivedMessage. Setup must run first,
 * because everything else reads m_defaults and m_userdata.
 */
using UnityEngine;
using System.Collections.Generic;

using Dalrovik.Guts;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Messages;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Fuse;

namespace Joe
{
    public class IncentivizedHeartController : MessageBehaviour
    {
        #region Injections
        [Inject]
        public DataController DataController { get; set; }
        [Inject]
        public UserdataController UserdataController { get; set; }
        [Inject]
        public BattleController BattleController { get; set; }
        [Inject]
        public AudioController AudioController { get; set; }

        [Inject]
        public ABTestController ABTestController { get; set; }
        
        [Inject]
        public IStatController StatController { get; set; }
        #endregion

        /// <summary>
        /// The ad id used by every Fuse call here (preload, availability check and show), so the
        /// preloaded ad is the one that is checked and shown.
        /// </summary>
        string m_adId = "heart";

        #region Defaults
        /// <summary>
        /// Tuning values: hearts granted, the trigger battle, the failure threshold and the table
        /// of chances per failure count.
        /// </summary>
        DefaultData.IncentivizedHeartController m_defaults;
        #endregion

        #region Userdata
        Userdata.IncentivizedHeart m_userdata;
        #endregion

        #region Setup
        public override void Setup()
        {
            base.Setup();

            // Defaults are read only when the data controller and its DefaultData entry both
            // exist.
            if (DataController != null)
            {
                DefaultData.DefaultData data = DataController.GetByType<DefaultData.DefaultData>();

                if (data != null)
                {
                    m_defaults = data.incentivizedHeartController;
                }
            }

            if (UserdataController != null && UserdataController.TheUserdata != null && UserdataController.TheUserdata.incentivizedHeart != null)
            {
                // This shares the userdata's own object, so counter increments are visible through
                // UserdataController.
                m_userdata = UserdataController.TheUserdata.incentivizedHeart;
            }
            else
            {
                // The fallback object is not attached to the userdata, so its counts live only in
                // this controller.
                m_userdata = new Userdata.IncentivizedHeart();
            }
        }
        #endregion

        #region Message Handlers
        [Message]
        public void OnGameOverMessage(GameOverMessage message)
        {
            BattleController.Battle battle = message.Battle;

            // count a failure if we haven't passed the battle trigger before and we lost
            if (!HasCompletedBattleTrigger() && !battle.completed && !message.Won)
            {
                // Losses count toward the failure trigger only while the trigger battle is still
                // locked and the battle is not marked completed.
                m_userdata.failuresBeforeBattleTrigger++;
            }

            // if we have completed both triggers, keep counting failures of specific battles
            if (HasCompletedTriggers() && !battle.completed)
            {
                // Per-battle counts start only once the triggers are done. They are keyed by
                // battle.Key and depend on battle.completed, not on message.Won.
                string key = battle.Key;

                int count = 0;
                // TryGetValue leaves count at 0 for a new key, so the first failure stores 1.
                m_userdata.battleFailuresBeforeCompletion.TryGetValue(key, out count);

                count++;
                m_userdata.battleFailuresBeforeCompletion[key] = count;
            }
        }

        [Message]
        public void OnMultiSceneLoadedMessage(MultiSceneLoadedMessage message)
        {
            // The ad is preloaded only when the loaded scenes contain a LoadoutView.
            if (message.scenes.GetComponentInChildren<LoadoutView>() != null)
            {
                IFuseService fuse = ServiceRegistry.GetService<IFuseService>();
                
                if (fuse != null)
                {
                    fuse.PreloadAd(m_adId);
                }
            }
        }
        #endregion

        #region Interface
        public System.Collections.IEnumerator TryToQueryUser(RootView rootView, System.Action<bool> videoPlayedCallback)
        {
            // Until either trigger is met, the coroutine ends without doing anything.
            bool hasCompletedTriggers = HasCompletedTriggers();

            if (!hasCompletedTriggers)
            {
                yield break;
            }

            // roll a dice to randomly query the user based on how many times they've failed
            float chanceTrigger = GetChanceToTrigger();
            // Random.value lies between 0 and 1, and the query goes ahead when roll <= chance. For
            // example, a chance of 0.25 passes about one roll in four.
            float chanceTriggerRoll = Random.value;

            if (chanceTriggerRoll > chanceTrigger)
            {
                yield break;
            }

            // see if we have an ad for the user to watch
            if (!IsVideoGoodToGo())
            {
                yield break;
            }

            // load setup values
            int hearts = m_defaults.hearts;

            // Setting hearts to zero in the defaults turns the offer off.
            if (hearts == 0)
            {
                yield break;
            }

            // display this query
            bool wantsToWatchVideo = false;

            ConfirmationDialogView.Settings settings = new ConfirmationDialogView.Settings();

            // A/B differences
            if (hearts > 1 && !ABTestController.UseHealthMeter)
            {
                // Plural text, used when more than one heart is granted and the health-meter
                // variant is off.
                settings.message = string.Format("EARN {0} EXTRA LIVES BY WATCHING A VIDEO", hearts);
            }
            else if (!ABTestController.UseHealthMeter)
            {
                settings.message = string.Format("EARN {0} EXTRA LIFE BY WATCHING A VIDEO", hearts);
            }
            else if (StatController != null) // ABTestController.UseHealthMeter
            {
                // In the health-meter variant the reward is shown as a percentage: for example, 2
                // hearts × multiplier 0.25 × 100 gives "EARN 50% EXTRA LIFE".
                settings.message = string.Format("EARN {0}% EXTRA LIFE BY WATCHING A VIDEO", hearts * StatController.IncentivizedHeartToHealthMultiplier * 100);
            }

            settings.noButtonCallback = () =>
            {
                return true; // dismiss dialog by return true;
            };

            // This callback captures wantsToWatchVideo, which is read only after the flow below
            // returns. Returning true dismisses the dialog, as the no callback does.
            settings.yesButtonCallback = () =>
            {
                wantsToWatchVideo = true;
                return true;
            };

            yield return Flow.Yield<ExtraLifeDialogFlow>(rootView, settings);
            
            if (!wantsToWatchVideo)
            {
                yield break;
            }

            // hide any other music while we're playing the ad
            AudioController.PauseEverything();

            // play the ad that we showed the dialog for
            IFuseService fuse = ServiceRegistry.GetService<IFuseService>();
            // The response is yielded before its Code is read, and audio stays paused during that
            // wait. Audio is resumed whatever the result.
            ServiceResponse<FuseResponseCode, float> response = fuse.ShowIncentivizedVideoAd(m_adId);

            yield return response;

            Debug.Log("Fuse show response " + response.Code);
            
            AudioController.UnpauseEverything();

            // Only Success counts: any other code sends no heart message and reports false to the
            // callback.
            bool success = (response.Code == FuseResponseCode.Success);
            
            if (success)
            {
                // send a message that we have rewarded the user with a heart
                SendMessage(new IncentivizedHeartReceivedMessage(hearts));
            }
            
            // notify if they requested this
            if (videoPlayedCallback != null)
            {
                // This runs on both success and failure, but not when the coroutine ended early.
                videoPlayedCallback(success);
            }

            yield break;
        }
        #endregion

        #region Helpers
        #region Trigger Helpers
        bool HasCompletedBattleTrigger()
        {
            // the trigger counts as completed once the trigger battle is unlocked
            bool locked = BattleController.IsBattleLocked(m_defaults.battleTrigger.zone, m_defaults.battleTrigger.depth, m_defaults.battleTrigger.node);
            return !locked;
        }

        bool HasCompletedTriggers()
        {
            // The triggers pass once the trigger battle is unlocked or failures reach
            // failedTrigger. For example, with failedTrigger 3, a locked battle with 2 failures
            // returns false and one with 3 returns true.
            if (!HasCompletedBattleTrigger() && m_userdata.failuresBeforeBattleTrigger < m_defaults.failedTrigger)
            {
                return false;
            }

            return true;
        }

        float GetChanceToTrigger()
        {
            int count = 0;

            // use the failure count of the current battle if it isn't completed
            BattleController.Battle battle = BattleController.CurrentBattle;

            // A completed battle keeps count 0, so it uses the first chance entry.
            if (!battle.completed)
            {
                m_userdata.battleFailuresBeforeCompletion.TryGetValue(battle.Key, out count);
            }

            // Clamping keeps the index inside the table. For example, a 4-entry table with 7
            // failures uses index 3, so the chance stops rising after the last entry.
            count = Mathf.Clamp(count, 0, (m_defaults.failedChances.Length - 1));

            return m_defaults.failedChances[count];
        }
        #endregion

        #region Incentivized Helpers
        bool IsVideoGoodToGo()
        {
            // The && skips the connectivity query when no ad is available.
            return HasVideoAvailable() && HasInternetConnection();
        }

        bool HasInternetConnection()
        {
            bool result = false;

            IInformationService info = ServiceRegistry.GetService<IInformationService>();

            // A missing information service or a failed query leaves result false, which blocks
            // the offer, and logs a warning.
            if (info == null || !info.Query("net.connected", out result))
            {
                Debug.LogWarning("Could not check internet connection for energy incent video.");
            }

            return result;
        }
        
        bool HasVideoAvailable()
        {
            bool result = false;

            IFuseService fuse = ServiceRegistry.GetService<IFuseService>();

            // return result of whether this ad is available
            if (fuse != null)
            {
                // Without a Fuse service the ad counts as unavailable.
                result = fuse.CheckForAds(m_adId);
            }

            return result;
        }
        #endregion
        #endregion
    }
}

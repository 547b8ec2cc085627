namespace DefaultData
{
    /// <summary>
    /// The heart video is offered once the trigger battle is unlocked or failedTrigger losses came
    /// before it; failedChances[n] is the chance to offer it after n losses of one battle.
    /// </summary>
    public class IncentivizedHeartController
    {
        public BattleTrigger battleTrigger;
        public int failedTrigger;
        public float[] failedChances;
        public int hearts;
    }
}

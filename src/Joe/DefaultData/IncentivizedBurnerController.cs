namespace DefaultData
{
    /// <summary>
    /// After the trigger battle, the burner video is offered every minWinsUntilTrigger to
    /// maxWinsUntilTrigger wins (drawn anew each time).
    /// </summary>
    public class IncentivizedBurnerController
    {
        public BattleTrigger battleTrigger;
        public int minWinsUntilTrigger;
        public int maxWinsUntilTrigger;
    }
}

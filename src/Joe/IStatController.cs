namespace Joe
{
    /// <summary>
    /// The player's stats.
    /// </summary>
    public interface IStatController
    {
        /// <summary>
        /// The share of the health meter that one incentivized heart gives.
        /// </summary>
        float IncentivizedHeartToHealthMultiplier { get; }
    }
}

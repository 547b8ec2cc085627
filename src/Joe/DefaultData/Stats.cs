namespace DefaultData
{
    public class Stats
    {
        /// <summary>
        /// The share of the health meter that one incentivized heart gives.
        /// </summary>
        public float incentivizedHeartToHealthMultiplier;
    }
}

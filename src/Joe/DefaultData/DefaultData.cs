using System.Collections.Generic;

namespace DefaultData
{
    /// <summary>
    /// The game's default data, as the data file Data/DefaultData.json holds it.
    /// </summary>
    public class DefaultData
    {
        /// <summary>
        /// Every battle of the map, in the order they unlock.
        /// </summary>
        public List<BattleTrigger> battles = new List<BattleTrigger>();

        public Stats stats;
        public IncentivizedBurnerController incentivizedBurnerController;
        public IncentivizedHeartController incentivizedHeartController;
    }
}

using System.Collections.Generic;

namespace Userdata
{
    public class IncentivizedHeart
    {
        /// <summary>
        /// Losses counted while the heart's trigger battle was still locked.
        /// </summary>
        public int failuresBeforeBattleTrigger;

        /// <summary>
        /// Losses of each battle not yet completed, by battle key.
        /// </summary>
        public Dictionary<string, int> battleFailuresBeforeCompletion = new Dictionary<string, int>();
    }
}

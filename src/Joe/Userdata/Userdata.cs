using System.Collections.Generic;

namespace Userdata
{
    /// <summary>
    /// What the game keeps of one user.
    /// </summary>
    public class Userdata
    {
        /// <summary>
        /// The keys of the battles the user has completed.
        /// </summary>
        public List<string> completedBattles = new List<string>();

        public IncentivizedBurner incentivizedBurner = new IncentivizedBurner();
        public IncentivizedHeart incentivizedHeart = new IncentivizedHeart();
    }
}

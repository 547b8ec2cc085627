/*
 * Reads the incentivized heart-to-health multiplier from the DefaultData record that the
 * DataController holds, looking it up on each read rather than keeping a copy.
 */
namespace Joe
{
    /// <summary>
    /// The player's stats, from the default data.
    /// </summary>
    public class StatController : IStatController
    {
        private DataController m_dataController;

        public StatController(DataController dataController)
        {
            m_dataController = dataController;
        }

        public float IncentivizedHeartToHealthMultiplier
        {
            get { return m_dataController.GetByType<DefaultData.DefaultData>().stats.incentivizedHeartToHealthMultiplier; }
        }
    }
}

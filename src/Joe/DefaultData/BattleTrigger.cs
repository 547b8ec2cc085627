namespace DefaultData
{
    /// <summary>
    /// Names one battle of the map by its zone, depth and node.
    /// </summary>
    public class BattleTrigger
    {
        public int zone;
        public int depth;
        public int node;
    }
}

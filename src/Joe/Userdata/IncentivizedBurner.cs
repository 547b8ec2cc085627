namespace Userdata
{
    public class IncentivizedBurner
    {
        /// <summary>
        /// Wins left before the burner video is offered; -1 until a count is drawn.
        /// </summary>
        public int winsUntilTrigger = -1;
    }
}

/*
 * A message carrying how many hearts the player was granted, fixed at construction.
 */
using Dalrovik.Guts.Messages;

namespace Joe
{
    public class IncentivizedHeartReceivedMessage : Message
    {
        public IncentivizedHeartReceivedMessage(int hearts)
        {
            Hearts = hearts;
        }

        public int Hearts { get; private set; }
    }
}

/*
 * A message with no data; receiving it is the whole signal.
 */
using Dalrovik.Guts.Messages;

namespace Joe
{
    public class NoEnergyViewShownMessage : Message
    {
    }
}

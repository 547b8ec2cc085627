/*
 * A message with settable remaining hits and the card effect type.
 */
using Dalrovik.Guts.Messages;

namespace Joe
{
    public class WeaponActivatedMessage : Message
    {
        public int HitsRemaining { get; set; }
        public CardData.EffectType Type { get; set; }
    }
}

/*
 * A message with settable remaining hits and the weapon used.
 */
using Dalrovik.Guts.Messages;

namespace Joe
{
    public class PlayerAttackMessage : Message
    {
        public int HitsRemaining { get; set; }
        public Player.Weapon Weapon { get; set; }
    }
}

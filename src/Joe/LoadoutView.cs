using Dalrovik.Guts;

namespace Joe
{
    /// <summary>
    /// The loadout screen, where the player gets ready for a battle.
    /// </summary>
    public class LoadoutView : View
    {
    }
}

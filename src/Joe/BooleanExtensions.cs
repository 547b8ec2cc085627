/*
 * Turns a bool into the lowercase text "yes" or "no".
 */
namespace Joe
{
    public static class BooleanExtensions
    {
        public static string ToYesNoString(this bool value)
        {
            return value ? "yes" : "no";
        }
    }
}

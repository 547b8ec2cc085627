/*
 * Kinds of check, including an option named AllAllow.
 */
namespace Dalrovik.Platform.AgeCheq
{
    public enum CheckType
    {
        Check,
        ThrottledCheck,
        AllAllow
    };
}

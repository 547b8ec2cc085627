/*
 * Parent verification states, where NotVerified is the zero default value.
 */
namespace Dalrovik.Platform.AgeCheq
{
    public enum ParentAuthorization
    {
        NotVerified = 0,

        FullyVerified,

        PartiallyVerified,

        AllAllow
    }
}

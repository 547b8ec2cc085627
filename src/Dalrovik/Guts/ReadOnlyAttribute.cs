/*
 * Empty Unity property attribute; being applied is all it conveys.
 */
using UnityEngine;

namespace Dalrovik.Guts
{
    public class ReadOnlyAttribute : PropertyAttribute
    {
    }
}

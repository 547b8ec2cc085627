/*
 * Marker Unity property attribute with no data; its presence is its only information.
 */
using UnityEngine;

namespace Dalrovik.Guts
{
    public class LayerAttribute : PropertyAttribute
    {
    }
}

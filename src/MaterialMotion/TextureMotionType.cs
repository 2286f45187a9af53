/*
 * Enumerates three texture animation modes: scroll, scale and flipbook.
 */
using UnityEngine;

namespace MaterialMotion
{
    public enum TextureMotionType
    {
        scroll,
        scale,
        flipbook
    }
}

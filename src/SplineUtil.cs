/*
 * Static spline helpers that clamp or wrap an integer index into 0..len-1, and map a float
 * position into 0..len according to the spline's wrap mode.
 */
using UnityEngine;

public class SplineUtil
{
    /// <summary>
    /// Clamps into 0..len-1, e.g. with len 4, -2 gives 0 and 7 gives 3; with len 0 any non-negative
    /// idx gives -1.
    /// </summary>
    public static int ClampIndex(int idx, int len)
    {
        if (idx < 0)
        {
            idx = 0;
        }
        else if (idx > len - 1)
        {
            idx = len - 1;
        }

        return idx;
    }

    public static int WrapIndex(int idx, int len)
    {
        if (idx < 0)
        {
            // C# % keeps the sign of idx, hence the extra +len and second %: len 4, idx -5 gives
            // -5%4 = -1, then (4-1)%4 = 3.
            idx = (len + (idx % len)) % len;
        }
        else if (idx >= len - 1)
        {
            // idx equal to len-1 also lands here, but % leaves it unchanged; len 4, idx 9 gives 1.
            idx %= len;
        }

        return idx;
    }

    public static float WrapPosition(BaseSpline.SplineWrapMode wrapmode, float pos, float len)
    {
        switch (wrapmode)
        {
            case BaseSpline.SplineWrapMode.Loop:

                if (pos < 0)
                {
                    // Adds whole lengths until pos is non-negative: len 10, pos -3 gives amount 1
                    // and pos 7.
                    int amount = (int)(-pos / len) + 1;
                    pos += amount * len;
                }
                else if (pos >= len)
                {
                    // len 10, pos 23 gives amount 2 and pos 3.
                    int amount = (int)(pos / len);
                    pos -= amount * len;
                }

                break;

            case BaseSpline.SplineWrapMode.PingPong:

                if (pos < 0)
                {
                    int amount = (int)(-pos / len) + 1;
                    if (amount % 2 == 0)
                    {
                        pos += amount * len;
                    }
                    else
                    {
                        // An odd count of lengths mirrors the position: len 10, pos -3 gives
                        // amount 1, pos = 10 - (-3 + 10) = 3.
                        pos = len - (pos + amount * len);
                    }
                }
                else if (pos >= len)
                {
                    int amount = (int)(pos / len);
                    if (amount % 2 == 0)
                    {
                        pos -= amount * len;
                    }
                    else
                    {
                        // len 10, pos 13 gives amount 1, pos = 10 - 3 = 7; pos 23 gives even
                        // amount 2 and pos 3.
                        pos = len - (pos - amount * len);
                    }
                }

                break;

            // Repeat wraps exactly as Loop does.
            case BaseSpline.SplineWrapMode.Repeat:

                if (pos < 0)
                {
                    int amount = (int)(-pos / len) + 1;
                    pos += amount * len;
                }
                else if (pos >= len)
                {
                    int amount = (int)(pos / len);
                    pos -= amount * len;
                }

                break;

            case BaseSpline.SplineWrapMode.Once:

                // Once only clamps to 0..len, so pos equal to len is kept, while Loop and Repeat
                // send it back to 0.
                if (pos < 0)
                {
                    pos = 0;
                }
                else if (pos > len)
                {
                    pos = len;
                }

                break;

            default:
                break;
        }

        return pos;
    }
}

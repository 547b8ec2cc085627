using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds a level's Bezier spline as its control points, placed by this object's transform.
/// </summary>
public class BezierSplineComponent : MonoBehaviour
{
    public List<Vector3> points = new List<Vector3>();
    public BaseSpline.SplineWrapMode wrapMode = BaseSpline.SplineWrapMode.Once;

    private BezierSpline spline;

    /// <summary>
    /// Built from the points when first asked for.
    /// </summary>
    public BaseSpline Spline
    {
        get
        {
            if (this.spline == null)
                this.spline = new BezierSpline(this.points, this.wrapMode);
            return this.spline;
        }
    }
}

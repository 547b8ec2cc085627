using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cubic Bezier segments through control points: anchor, handle, handle, anchor, handle, ... A
/// Loop spline's last segment runs back to the first point. Distances are measured along the curve.
/// </summary>
public class BezierSpline : BaseSpline
{
    private const int SamplesPerSegment = 32;

    private List<Vector3> points;
    private List<float> sampleDistances = new List<float>();

    public BezierSpline(List<Vector3> points, SplineWrapMode wrapMode)
    {
        this.points = points;
        this.WrapMode = wrapMode;
        this.Measure();
    }

    public override float Length
    {
        get { return this.sampleDistances.Count > 0 ? this.sampleDistances[this.sampleDistances.Count - 1] : 0f; }
    }

    private bool Closed { get { return this.WrapMode == SplineWrapMode.Loop; } }

    private int SegmentCount
    {
        get { return this.Closed ? this.points.Count / 3 : (this.points.Count - 1) / 3; }
    }

    /// <summary>
    /// Control points past the end wrap round on a closed spline and stay at the last one on an open
    /// spline.
    /// </summary>
    private Vector3 Point(int index)
    {
        var count = this.points.Count;
        return this.points[this.Closed ? SplineUtil.WrapIndex(index, count) : SplineUtil.ClampIndex(index, count)];
    }

    /// <summary>
    /// The point at t (0..1) of a segment.
    /// </summary>
    private Vector3 Evaluate(int segment, float t)
    {
        var p0 = this.Point(segment * 3);
        var p1 = this.Point(segment * 3 + 1);
        var p2 = this.Point(segment * 3 + 2);
        var p3 = this.Point(segment * 3 + 3);
        var u = 1f - t;
        return p0 * (u * u * u) + p1 * (3f * u * u * t) + p2 * (3f * u * t * t) + p3 * (t * t * t);
    }

    private void Measure()
    {
        var total = 0f;
        var previous = this.points.Count > 0 ? this.Point(0) : Vector3.zero;
        this.sampleDistances.Add(0f);
        for (var segment = 0; segment < this.SegmentCount; segment++)
        {
            for (var i = 1; i <= SamplesPerSegment; i++)
            {
                var next = this.Evaluate(segment, i / (float)SamplesPerSegment);
                total += Vector3.Distance(previous, next);
                this.sampleDistances.Add(total);
                previous = next;
            }
        }
    }

    public override Vector3 GetPositionAtDistance(float distance)
    {
        if (this.SegmentCount == 0)
            return this.points.Count > 0 ? this.Point(0) : Vector3.zero;

        distance = Mathf.Clamp(distance, 0f, this.Length);
        var index = this.sampleDistances.BinarySearch(distance);
        if (index < 0)
            index = ~index;
        index = SplineUtil.ClampIndex(index, this.sampleDistances.Count);
        if (index == 0)
            return this.Point(0);

        var before = this.sampleDistances[index - 1];
        var span = this.sampleDistances[index] - before;
        var sample = index - 1 + (span > 0f ? (distance - before) / span : 0f);
        var segment = SplineUtil.ClampIndex((int)(sample / SamplesPerSegment), this.SegmentCount);
        return this.Evaluate(segment, (sample - segment * SamplesPerSegment) / SamplesPerSegment);
    }
}

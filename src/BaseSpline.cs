using UnityEngine;

/// <summary>
/// A curve walked by distance: subclasses give its length and the position at a distance along it.
/// </summary>
public abstract class BaseSpline
{
    /// <summary>
    /// What a position past either end becomes (SplineUtil.WrapPosition); Loop also closes the
    /// curve back to its first point.
    /// </summary>
    public enum SplineWrapMode
    {
        Loop,
        PingPong,
        Repeat,
        Once
    }

    public SplineWrapMode WrapMode = SplineWrapMode.Once;

    public abstract float Length { get; }

    /// <summary>
    /// The local position at a distance from the start, 0..Length.
    /// </summary>
    public abstract Vector3 GetPositionAtDistance(float distance);

    public SplineIterator GetIterator()
    {
        return new SplineIterator(this);
    }

    /// <summary>
    /// A position along a spline, moved by distance or set by percentage; with a transform set,
    /// positions are placed by it.
    /// </summary>
    public class SplineIterator
    {
        private BaseSpline spline;
        private Transform transform;
        private float offset;

        public SplineIterator(BaseSpline spline)
        {
            this.spline = spline;
        }

        public void SetTransform(Transform transform)
        {
            this.transform = transform;
        }

        public void Reset()
        {
            this.offset = 0f;
        }

        public void Iterate(float distance)
        {
            this.offset = SplineUtil.WrapPosition(this.spline.WrapMode, this.offset + distance, this.spline.Length);
        }

        public void SetOffsetPercent(float percent)
        {
            this.offset = SplineUtil.WrapPosition(this.spline.WrapMode, percent * this.spline.Length, this.spline.Length);
        }

        public float GetOffset()
        {
            return this.offset;
        }

        public Vector3 GetPosition()
        {
            var local = this.spline.GetPositionAtDistance(this.offset);
            return this.transform != null ? this.transform.position + local : local;
        }
    }
}

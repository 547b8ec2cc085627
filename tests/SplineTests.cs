/*
 * Checks spline helpers: integer index clamping and wrapping, position wrapping for each wrap
 * mode, and a BezierSpline iterator that moves by arc length, jumps by percent of length, and
 * reports positions through a host transform.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SplineTests
{
	[Fact]
	public void SplineUtilClampsAndWrapsIndices()
	{
		Assert.Equal(0, SplineUtil.ClampIndex(-3, 4));
		Assert.Equal(3, SplineUtil.ClampIndex(9, 4));
		// Wrapping takes the index modulo the count into range, so -1 of 4 lands on 3 and 5 on 1,
		// while clamping pins -3 to 0 and 9 to 3.
		Assert.Equal(3, SplineUtil.WrapIndex(-1, 4));
		Assert.Equal(0, SplineUtil.WrapIndex(-4, 4));
		Assert.Equal(1, SplineUtil.WrapIndex(5, 4));
	}

	[Fact]
	public void EachWrapModeTreatsPositionsPastTheEnds()
	{
		Assert.Equal(1.5f, SplineUtil.WrapPosition(BaseSpline.SplineWrapMode.Loop, -0.5f, 2f));
		Assert.Equal(1f, SplineUtil.WrapPosition(BaseSpline.SplineWrapMode.Repeat, 5f, 2f));
		// PingPong reflects off each end: -0.5 mirrors to 0.5, and 3 on a length of 2 runs 1 past
		// the end and comes back to 1.
		Assert.Equal(0.5f, SplineUtil.WrapPosition(BaseSpline.SplineWrapMode.PingPong, -0.5f, 2f));
		Assert.Equal(1f, SplineUtil.WrapPosition(BaseSpline.SplineWrapMode.PingPong, 3f, 2f));
		Assert.Equal(0f, SplineUtil.WrapPosition(BaseSpline.SplineWrapMode.Once, -1f, 2f));
		Assert.Equal(2f, SplineUtil.WrapPosition(BaseSpline.SplineWrapMode.Once, 7f, 2f));
	}

	[Fact]
	public void TheIteratorWalksTheBezierCurveByDistance()
	{
		// A straight cubic from (0,0,0) to (9,0,0) with handles at thirds: distance equals x.
		var straight = new BezierSpline(new List<Vector3> { new Vector3(0, 0, 0), new Vector3(3, 0, 0), new Vector3(6, 0, 0), new Vector3(9, 0, 0) }, BaseSpline.SplineWrapMode.Once);
		Assert.Equal(9f, straight.Length, 3);
		var itr = straight.GetIterator();
		itr.Iterate(4f);
		Assert.Equal(4f, itr.GetPosition().x, 2);
		// In Once mode a step far past the end stops at the full length of 9.
		itr.Iterate(100f);
		Assert.Equal(9f, itr.GetOffset(), 3);

		// A curve symmetric about its middle: half its length is its t = 0.5 point.
		var bent = new BezierSpline(new List<Vector3> { new Vector3(0, 0, 0), new Vector3(0, 4, 0), new Vector3(4, 8, 0), new Vector3(8, 8, 0) }, BaseSpline.SplineWrapMode.Once);
		itr = bent.GetIterator();
		itr.SetOffsetPercent(0.5f);
		var mid = itr.GetPosition();
		// The t = 0.5 point of these handles is (0 + 0 + 12 + 8) / 8 = 2.5 in x and (0 + 12 + 24 +
		// 8) / 8 = 5.5 in y.
		Assert.Equal(2.5f, mid.x, 1);
		Assert.Equal(5.5f, mid.y, 1);

		var host = new GameObject("level");
		host.transform.localPosition = new Vector3(0, 0, 10);
		itr.SetTransform(host.transform);
		itr.Reset();
		// The curve starts at the origin, so after Reset the position is just the host's offset,
		// showing positions come out moved by the transform.
		Assert.Equal(new Vector3(0, 0, 10), itr.GetPosition());
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using Dalrovik.Platform.Coroutines;
using Xunit;

public class RoutineTests
{
	static IEnumerator Frames(int count, List<string> log, string name)
	{
		for (var i = 0; i < count; i++)
		{
			log.Add(name + i);
			yield return null;
		}
	}

	static IEnumerator Fail()
	{
		yield return null;
		throw new InvalidOperationException("boom");
	}

	static IEnumerator Sum(IReturnRoutine<int> a, IReturnRoutine<int> b)
	{
		yield return a;
		yield return b;
		yield return new Return<int>(a.Return.Value + b.Return.Value);
	}

	static IEnumerator Value(int value)
	{
		yield return null;
		yield return new Return<int>(value);
	}

	static void Run(IRoutine routine, int maxSteps = 100)
	{
		for (var i = 0; i < maxSteps && !routine.Done; i++)
			routine.Step();
	}

	[Fact]
	public void NestedRoutinesRunInOrderAndReturnTheirResult()
	{
		var log = new List<string>();
		var outer = new MethodRoutine<int>(Sum(new MethodRoutine<int>(Value(2)), new MethodRoutine<int>(Value(3))));
		Run(outer);
		Assert.Equal(5, outer.Return.Value);
		Assert.Null(outer.Exception);

		var waiter = new MethodRoutine(WaitFor(Frames(2, log, "inner"), log));
		Run(waiter);
		Assert.Equal(new[] { "inner0", "inner1", "after" }, log);
	}

	static IEnumerator WaitFor(object inner, List<string> log)
	{
		yield return inner;
		log.Add("after");
	}

	[Fact]
	public void AnErrorInAWaitedRoutineReachesTheWaiter()
	{
		var log = new List<string>();
		var waiter = new MethodRoutine(WaitFor(Fail(), log));
		Run(waiter);
		Assert.True(waiter.Done);
		Assert.Equal("boom", waiter.Exception.Message);
		Assert.Empty(log);
	}

	[Fact]
	public void KillStopsTheRoutineAndWhatItWaitsFor()
	{
		var log = new List<string>();
		var inner = new MethodRoutine(Frames(5, log, "i"));
		var outer = new MethodRoutine(WaitFor(inner, log));
		outer.Step();
		outer.Kill();
		Run(outer);
		Assert.Equal(RoutineState.Killed, outer.State);
		Assert.True(inner.Done);
		Assert.Equal(new[] { "i0" }, log);
	}

	[Fact]
	public void SequenceRunsOneAfterTheOtherAndSplitSideBySide()
	{
		var log = new List<string>();
		Run(new SequenceRoutine(new List<object> { Frames(2, log, "a"), new MethodRoutine(Frames(2, log, "b")) }));
		Assert.Equal(new[] { "a0", "a1", "b0", "b1" }, log);

		log.Clear();
		var split = new SplitRoutine(new List<object> { Frames(2, log, "a"), new MethodRoutine(Frames(1, log, "b")) });
		Run(split);
		Assert.Equal(new[] { "a0", "b0", "a1" }, log);
		Assert.Equal(RoutineState.Completed, split.State);

		var failing = new SplitRoutine(new List<object> { Fail(), Frames(10, log, "c") });
		Run(failing);
		Assert.Equal(RoutineState.Failed, failing.State);
		Assert.Equal("boom", failing.Exception.Message);
	}

	[Fact]
	public void ExceptionRoutineCatchesOnlyTheTypeItNames()
	{
		Exception caught = null;
		var handled = new ExceptionRoutine(new MethodRoutine(Fail())).Catch<InvalidOperationException>(e => caught = e);
		Run(handled);
		Assert.Equal(RoutineState.Completed, handled.State);
		Assert.Equal("boom", caught.Message);

		var unhandled = new ExceptionRoutine(new MethodRoutine(Fail())).Catch<ArgumentException>(e => { });
		Run(unhandled);
		Assert.Equal(RoutineState.Failed, unhandled.State);
	}

	[Fact]
	public void RoutinesStepEachOnceAndDropFinishedOnes()
	{
		var log = new List<string>();
		var routines = new Routines();
		var b = new MethodRoutine(Frames(3, log, "b"));
		routines.Add(new MethodRoutine(Frames(1, log, "a")));
		routines.Add(b);
		routines.Update();
		routines.Update();
		Assert.Equal(new[] { "a0", "b0", "b1" }, log);
		routines.KillAll();
		routines.Update();
		Assert.Equal(RoutineState.Killed, b.State);
		Assert.Equal(3, log.Count);
	}
}

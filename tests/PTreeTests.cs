/*
 * The tests apply each state change of one Action to a tree parsed from JSON and compare the
 * result as JSON. They then check that PreSubmitUpdate serializes each change's value at that
 * moment. A second test shows that changes on paths that do not fit the tree throw. In those
 * failure cases, the tree's JSON is unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dalrovik.Guts.Beast;
using Dalrovik.Guts.PTree;
using Xunit;

/// <summary>
/// The state changes made on a PTree and sent as JSON, and the path rules
/// they rest on.
/// </summary>
public class PTreeTests
{
	/// <summary>
	/// The tree is built from a JSON string through the stream reader.
	/// </summary>
	static PTree Tree(string json)
	{
		return PTree.FromJsonStream(new StringReader(json));
	}

	/// <summary>
	/// The JSON is written out to a string so it can be compared exactly, key order included.
	/// </summary>
	static string Json(PTree tree)
	{
		var writer = new StringWriter();
		tree.ToJsonStream(writer);
		return writer.ToString();
	}

	[Fact]
	public void StateChangesApplyLocallyAndSendTheirValuesAsJson()
	{
		var value = new Dictionary<string, int> { { "hp", 3 } };
		var set = new SetStateChange("board", "p.stats", value);
		var multi = new SetMultiStateChange("board", "p", "name", "joe", "pos.x", 4);
		var append = new AppendStateChange("board", "log", "moved");
		var move = new Dalrovik.Guts.Beast.Action("move", set, multi, append, new AppendStateChange("board", "log", "hit"),
			new PopFrontStateChange("board", "log"), new PopBackStateChange("board", "q"), new RemoveStateChange("board", "p.name"),
			new RemoveSafeStateChange("board", "p.gone", "p.name"));

		// Applied in order: stats and pos.x are created under p. The log gets "moved" then "hit",
		// and the front pop removes "moved". The back pop takes 2 off q, and Remove drops p.name.
		// RemoveSafe then finds neither p.gone nor p.name and does nothing.
		PTree tree = Tree("{\"q\":[1,2],\"p\":{\"old\":true}}");
		foreach (BaseStateChange change in move.Changes)
		{
			change.Apply(tree);
		}
		// New keys come after the ones already in the tree, so p keeps "old" first and "log" comes
		// last.
		Assert.Equal("{\"q\":[1],\"p\":{\"old\":true,\"stats\":{\"hp\":3},\"pos\":{\"x\":4}},\"log\":[\"hit\"]}", Json(tree));

		// Data stays null until PreSubmitUpdate has run.
		Assert.Null(set.Set_.Data);
		move.PreSubmitUpdate();
		// The value was already serialized by PreSubmitUpdate, so this later change is not
		// reflected in Data.
		value["hp"] = 9;
		Assert.Equal("{\"hp\":3}", Encoding.UTF8.GetString(set.Set_.Data));
		Assert.Equal(3, Actions.Deserialize<Dictionary<string, int>>(set.Set_.Data)["hp"]);
		// The SetMulti pairs are kept in the order given. The string is quoted in JSON and the
		// number is written bare.
		Assert.Equal("\"joe\"", Encoding.UTF8.GetString(multi.SetMulti.Changes[0].Data));
		Assert.Equal("4", Encoding.UTF8.GetString(multi.SetMulti.Changes[1].Data));
		Assert.Equal("\"moved\"", Encoding.UTF8.GetString(append.Append.Data));
	}

	[Fact]
	public void StateChangesOnPathsThatDoNotFitThrowAndLeaveTheTree()
	{
		PTree tree = Tree("{\"n\":5,\"s\":\"text\",\"l\":[]}");
		// A path that goes through a number, or appends to a string, throws
		// InvalidOperationException, and so does a front pop on an empty list. A missing path
		// throws KeyNotFoundException.
		Assert.Throws<InvalidOperationException>(() => new SetStateChange("board", "n.m", 1).Apply(tree));
		Assert.Throws<KeyNotFoundException>(() => new RemoveStateChange("board", "x.y").Apply(tree));
		Assert.Throws<KeyNotFoundException>(() => new PopBackStateChange("board", "z").Apply(tree));
		Assert.Throws<InvalidOperationException>(() => new PopFrontStateChange("board", "l").Apply(tree));
		Assert.Throws<InvalidOperationException>(() => new AppendStateChange("board", "s", 1).Apply(tree));
		// RemoveSafe on a missing path neither throws nor changes anything.
		new RemoveSafeStateChange("board", "x.y").Apply(tree);
		Assert.Equal("{\"n\":5,\"s\":\"text\",\"l\":[]}", Json(tree));
	}
}

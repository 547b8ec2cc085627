using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dalrovik.Guts.Beast;
using Dalrovik.Guts.PTree;
using Xunit;

/// <summary>
/// PTree's key paths, the state changes made on it and sent as JSON (job B6, local half), and
/// ClientVersion's rules (B9).
/// </summary>
public class PTreeTests
{
	static PTree Tree(string json)
	{
		return PTree.FromJsonStream(new StringReader(json));
	}

	[Fact]
	public void PathsNameNestedValues()
	{
		PTree tree = Tree("{\"a\":{\"b\":[1,2]},\"n\":5}");
		Assert.Equal(new List<int> { 1, 2 }, tree.Get<List<int>>("a.b"));
		tree.Set("a.c.d", "x");
		Assert.Equal("x", tree.Get<string>("a.c.d"));
		Assert.Equal(2, tree.Get<Dictionary<string, object>>("a").Count);
		Assert.Throws<InvalidOperationException>(() => tree.Set("n.m", 1));
		Assert.Throws<KeyNotFoundException>(() => tree.Get<int>("a.z"));
	}

	[Fact]
	public void RemoveNeedsTheValueRemoveSafeDoesNot()
	{
		PTree tree = Tree("{\"a\":{\"b\":1,\"c\":2}}");
		tree.Remove("a.b");
		Assert.Throws<KeyNotFoundException>(() => tree.Get<int>("a.b"));
		Assert.Throws<KeyNotFoundException>(() => tree.Remove("a.b"));
		Assert.Throws<KeyNotFoundException>(() => tree.Remove("x.y"));
		tree.RemoveSafe("a.b");
		tree.RemoveSafe("x.y");
		tree.RemoveSafe("a.c");
		Assert.Empty(tree.Get<Dictionary<string, int>>("a"));
	}

	[Fact]
	public void AppendAndPopWorkOnLists()
	{
		PTree tree = new PTree();
		tree.Append("l", 1);
		tree.Append("l", 2);
		tree.Append("l", 3);
		tree.PopFront("l");
		Assert.Equal(new[] { 2, 3 }, tree.Get<int[]>("l"));
		tree.PopBack("l");
		tree.PopBack("l");
		Assert.Empty(tree.Get<int[]>("l"));
		Assert.Throws<InvalidOperationException>(() => tree.PopFront("l"));
		tree.Set("s", "text");
		Assert.Throws<InvalidOperationException>(() => tree.Append("s", 1));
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

		PTree tree = Tree("{\"q\":[1,2],\"p\":{\"old\":true}}");
		foreach (BaseStateChange change in move.Changes)
		{
			change.Apply(tree);
		}
		Assert.Equal(3, tree.Get<int>("p.stats.hp"));
		Assert.Equal(4, tree.Get<int>("p.pos.x"));
		Assert.Throws<KeyNotFoundException>(() => tree.Get<string>("p.name"));
		Assert.Equal(new[] { "hit" }, tree.Get<string[]>("log"));
		Assert.Equal(new[] { 1 }, tree.Get<int[]>("q"));
		Assert.True(tree.Get<bool>("p.old"));

		Assert.Null(set.Set_.Data);
		move.PreSubmitUpdate();
		value["hp"] = 9;
		Assert.Equal("{\"hp\":3}", Encoding.UTF8.GetString(set.Set_.Data));
		Assert.Equal(3, Actions.Deserialize<Dictionary<string, int>>(set.Set_.Data)["hp"]);
		Assert.Equal("\"joe\"", Encoding.UTF8.GetString(multi.SetMulti.Changes[0].Data));
		Assert.Equal("4", Encoding.UTF8.GetString(multi.SetMulti.Changes[1].Data));
		Assert.Equal("\"moved\"", Encoding.UTF8.GetString(append.Append.Data));
	}

	[Fact]
	public void ClientVersionNeedsAnEightByteKeyAndAVersion()
	{
		var version = new ClientVersion("1.2.3", "CHANGEME");
		Assert.Equal(new Version(1, 2, 3), version.Version);
		Assert.True(version.IsNoOpMigration);
		Assert.Equal("bad crypto key", Assert.Throws<ArgumentException>(() => new ClientVersion("1.2.3", "SHORT")).Message);
		Assert.Throws<ArgumentException>(() => new ClientVersion("1.2.3", "CHANGEMé"));
		Assert.Equal("version", Assert.Throws<ArgumentException>(() => new ClientVersion("1.x", "CHANGEME")).ParamName);
		Assert.Equal("version", Assert.Throws<ArgumentException>(() => new ClientVersion(null, "CHANGEME")).ParamName);

		var pending = new List<Dalrovik.Guts.Beast.Action> { new Dalrovik.Guts.Beast.Action("old") };
		var migrating = new ClientVersion("2.0", "CHANGEME", (from, actions) => new List<Dalrovik.Guts.Beast.Action>());
		Assert.Empty(migrating.MigratePendingActions(version, pending));
		Assert.Same(pending, version.MigratePendingActions(migrating, pending));
	}
}

/*
 * Client-side state changes. Each one carries the wire-level change from the Games namespace and,
 * through Apply, replays the same operation on a local PTree. Remove and RemoveSafe apply each key
 * path given, Append adds one value at a path, and PopFront and PopBack call the matching PTree
 * operation on one path.
 */
using UnityEngine;
using System.Collections.Generic;
using Dalrovik.Platform.Coroutines;
using Dalrovik.Guts.PTree;
using Dalrovik.Guts.Beast.Games;

namespace Dalrovik.Guts.Beast
{
    public class RemoveStateChange : BaseStateChange
    {
        public RemoveStateChange(string objName, params string[] paths)
        {
            // The Games type is named in full because this class has the same simple name.
            Remove = new Dalrovik.Guts.Beast.Games.RemoveStateChange(objName, new List<string>(paths));
        }

        public override void Apply(PTree.PTree ptree)
        {
            foreach (string path in Remove.KeyPaths)
            {
                ptree.Remove(path);
            }
        }
    }

	public class RemoveSafeStateChange : BaseStateChange
	{
		public RemoveSafeStateChange(string objName, params string[] paths)
		{
			RemoveSafe = new Dalrovik.Guts.Beast.Games.RemoveSafeStateChange(objName, new List<string>(paths));
		}

		public override void Apply(PTree.PTree ptree)
		{
			foreach (string path in RemoveSafe.KeyPaths)
			{
				ptree.RemoveSafe(path);
			}
		}
	}
	/// <summary>
	/// Value stays a plain object until submission. PreSubmitUpdate serializes it into Append.Data,
	/// so whatever Value holds at that call is what gets sent.
	/// </summary>
	public class AppendStateChange : BaseStateChange, PreSubmitUpdate
	{
		public AppendStateChange(string objName, string path, object val)
        {
            Append = new Dalrovik.Guts.Beast.Games.AppendStateChange();
		    Value = val;
		    Append.KeyPath = path;
            Append.ObjectName = objName;
		}
		public object Value { get; set; }
		public override void Apply(PTree.PTree ptree)
		{
		    ptree.Append(Append.KeyPath, Value);
		}
		public void PreSubmitUpdate()
		{
            Append.Data = Actions.Serialize(Value);
		}
	}
    public class PopFrontStateChange : BaseStateChange
    {
        public PopFrontStateChange(string objName, string path)
        {
            PopFront = new PopStateChange(objName, path);
        }

        public override void Apply(PTree.PTree ptree)
        {
            ptree.PopFront(PopFront.KeyPath);
        }
    }
    public class PopBackStateChange : BaseStateChange
    {
        public PopBackStateChange(string objName, string path)
        {
            PopBack = new PopStateChange(objName, path);
        }

        public override void Apply(PTree.PTree ptree)
        {
            ptree.PopBack(PopBack.KeyPath);
        }
    }

}

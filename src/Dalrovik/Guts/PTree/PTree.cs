using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalrovik.Guts.PTree
{
	/// <summary>
	/// A tree of JSON values. A key path names a value by the object keys that lead to it, joined by
	/// dots: "a.b" is key "b" of the object at key "a".
	/// </summary>
	public class PTree
	{
		private JObject root;

		public PTree() : this(new JObject())
		{
		}

		private PTree(JObject root)
		{
			this.root = root;
		}

		/// <summary>
		/// Reads a tree from JSON text holding one object.
		/// </summary>
		public static PTree FromJsonStream(TextReader reader)
		{
			return new PTree(JObject.Load(new JsonTextReader(reader)));
		}

		/// <summary>
		/// Writes the tree as JSON text holding one object, the form FromJsonStream reads.
		/// </summary>
		public void ToJsonStream(TextWriter writer)
		{
			var json = new JsonTextWriter(writer);
			root.WriteTo(json);
			json.Flush();
		}

		/// <summary>
		/// Puts the value at the path, replacing what was there and making the objects on the way.
		/// </summary>
		public void Set(string path, object value)
		{
			string key;
			walk(path, true, out key)[key] = toToken(value);
		}

		/// <summary>
		/// Removes the value at the path; throws KeyNotFoundException when nothing is there.
		/// </summary>
		public void Remove(string path)
		{
			string key;
			JObject parent = walk(path, false, out key);
			if (parent == null || !parent.Remove(key))
			{
				throw new KeyNotFoundException("no value at " + path);
			}
		}

		/// <summary>
		/// Removes the value at the path if there is one.
		/// </summary>
		public void RemoveSafe(string path)
		{
			string key;
			JObject parent = walk(path, false, out key);
			if (parent != null)
			{
				parent.Remove(key);
			}
		}

		/// <summary>
		/// Adds the value at the end of the list at the path, starting the list when nothing is there.
		/// </summary>
		public void Append(string path, object value)
		{
			string key;
			JObject parent = walk(path, true, out key);
			JToken list = parent[key];
			if (list == null)
			{
				parent[key] = new JArray(toToken(value));
			}
			else if (list is JArray)
			{
				((JArray)list).Add(toToken(value));
			}
			else
			{
				throw new InvalidOperationException("not a list at " + path);
			}
		}

		/// <summary>
		/// Removes the first element of the list at the path.
		/// </summary>
		public void PopFront(string path)
		{
			nonEmptyList(path).RemoveAt(0);
		}

		/// <summary>
		/// Removes the last element of the list at the path.
		/// </summary>
		public void PopBack(string path)
		{
			JArray list = nonEmptyList(path);
			list.RemoveAt(list.Count - 1);
		}

		static JToken toToken(object value)
		{
			return value == null ? JValue.CreateNull() : JToken.FromObject(value);
		}

		/// <summary>
		/// The object holding the last key of the path, and that key. Without create, null when an object
		/// on the way is missing; with create, missing objects are made.
		/// </summary>
		JObject walk(string path, bool create, out string key)
		{
			string[] keys = path.Split('.');
			JObject node = root;
			for (int i = 0; i < keys.Length - 1; i++)
			{
				JToken next = node[keys[i]];
				if (next == null && create)
				{
					next = new JObject();
					node[keys[i]] = next;
				}
				if (!(next is JObject))
				{
					if (next != null && create)
					{
						throw new InvalidOperationException("not an object at " + keys[i] + " in " + path);
					}
					key = null;
					return null;
				}
				node = (JObject)next;
			}
			key = keys[keys.Length - 1];
			return node;
		}

		JToken find(string path)
		{
			string key;
			JObject parent = walk(path, false, out key);
			JToken value = parent == null ? null : parent[key];
			if (value == null)
			{
				throw new KeyNotFoundException("no value at " + path);
			}
			return value;
		}

		JArray nonEmptyList(string path)
		{
			JArray list = find(path) as JArray;
			if (list == null || list.Count == 0)
			{
				throw new InvalidOperationException("no element to pop at " + path);
			}
			return list;
		}
	}
}

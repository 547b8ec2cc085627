// Stand-in for the Thrift runtime's Thrift.Collections.TCollections: element-wise equality and hashing of collections.
using System.Collections;

namespace Thrift.Collections
{
	public static class TCollections
	{
		/// <summary>
		/// True when both are null, or both hold equal elements in the same order.
		/// </summary>
		public static bool Equals(IEnumerable first, IEnumerable second)
		{
			if (first == null || second == null)
			{
				return first == second;
			}
			IEnumerator a = first.GetEnumerator();
			IEnumerator b = second.GetEnumerator();
			while (true)
			{
				bool moreA = a.MoveNext();
				bool moreB = b.MoveNext();
				if (moreA != moreB)
				{
					return false;
				}
				if (!moreA)
				{
					return true;
				}
				if (!object.Equals(a.Current, b.Current))
				{
					return false;
				}
			}
		}

		public static int GetHashCode(IEnumerable enumerable)
		{
			if (enumerable == null)
			{
				return 0;
			}
			int hashcode = 0;
			unchecked
			{
				foreach (object item in enumerable)
				{
					hashcode = (hashcode * 397) ^ (item == null ? 0 : item.GetHashCode());
				}
			}
			return hashcode;
		}
	}
}

/*
 * Gives callers one static pair of JSON helpers: Serialize turns an object into bytes and
 * Deserialize<T> rebuilds a T from bytes, both by passing the work to JsonHelpers.
 */
using Dalrovik.Platform.Coroutines;
using Dalrovik.Guts.PTree;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.Requests;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Guts.Beast.Accounts;
using System.Security.Cryptography.X509Certificates;

namespace Dalrovik.Guts.Beast
{
	public static class Actions
	{
		public static T Deserialize<T>(byte[] data) where T:new()
		{
		  return JsonHelpers.Deserialize<T>(data);
		}

		public static byte[] Serialize(object obj)
		{
			return JsonHelpers.Serialize(obj);
		}
	}
}

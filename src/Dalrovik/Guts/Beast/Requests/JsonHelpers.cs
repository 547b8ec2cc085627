using System.Text;
using Newtonsoft.Json;

namespace Dalrovik.Guts.Beast.Requests
{
	/// <summary>
	/// The JSON that state changes carry: UTF-8 text, in the form a PTree holds its values.
	/// </summary>
	public static class JsonHelpers
	{
		public static byte[] Serialize(object obj)
		{
			return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj));
		}

		public static T Deserialize<T>(byte[] data) where T : new()
		{
			return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(data));
		}
	}
}

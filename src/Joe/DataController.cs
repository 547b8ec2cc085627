using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Joe
{
    /// <summary>
    /// The game's default data: each type is read once from the data file of its name (Data/<Type>.json,
    /// shipped inside the game's assembly).
    /// </summary>
    public class DataController
    {
        private Dictionary<System.Type, object> m_data = new Dictionary<System.Type, object>();

        public T GetByType<T>() where T : class
        {
            object data;
            if (!m_data.TryGetValue(typeof(T), out data))
            {
                var stream = typeof(DataController).Assembly.GetManifestResourceStream("Data/" + typeof(T).Name + ".json");
                if (stream == null)
                    return null;
                using (var reader = new StreamReader(stream))
                {
                    data = JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                }
                m_data[typeof(T)] = data;
            }
            return (T)data;
        }
    }
}

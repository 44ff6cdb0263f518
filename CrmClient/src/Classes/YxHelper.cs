using System.IO;
using System.Xml.Serialization;

namespace CrmClient.Classes
{
    /// <summary>
    /// Saves and loads option objects as XML files.
    /// </summary>
    public static class YxHelper
    {
        public static void SaveConfigObjectA(object obj, string path)
        {
            using (var stream = File.Create(path))
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
        }

        /// <summary>The object saved at path, or null when there is none or it can't be read.</summary>
        public static T LoadConfigObjectA<T>(string path) where T : class
        {
            if (!File.Exists(path)) return null;
            try
            {
                using (var stream = File.OpenRead(path))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace FlexGUI.Helper
{
    /// <summary>
    /// Creates objects by class name, found in the loaded assemblies or in the Plugin folder
    /// beside the executable.
    /// </summary>
    public static class AddinFactory
    {
        /// <summary>
        /// The name is a short class name ("UserSelectService") or a full one; args go to the
        /// constructor that takes them. Returns default(T) when no public class of that name that
        /// is a T is found; the constructor's exceptions reach the caller.
        /// </summary>
        public static T TryCreateAddin<T>(string typeName, params object[] args)
        {
            Type type = FindType<T>(AppDomain.CurrentDomain.GetAssemblies(), typeName);
            string pluginDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin");
            if (type == null && Directory.Exists(pluginDir))
            {
                type = FindType<T>(Directory.GetFiles(pluginDir, "*.dll").Select(f => Assembly.LoadFrom(f)), typeName);
            }
            return type == null ? default(T) : (T)Activator.CreateInstance(type, args);
        }

        static Type FindType<T>(System.Collections.Generic.IEnumerable<Assembly> assemblies, string typeName)
        {
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == typeName || t.FullName == typeName) && t.IsPublic
                        && !t.IsAbstract && typeof(T).IsAssignableFrom(t))
                        return t;
                }
            }
            return null;
        }
    }
}

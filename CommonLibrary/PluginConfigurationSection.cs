/*
 * Maps the plugin configuration section to a keyed collection. Each entry carries three required
 * string attributes: ID, Assembly and Type. ID serves as the entry's key.
 */
using System.Configuration;

namespace CommonLibrary
{
    /// <summary>
    /// The config section that names the plug-in modules the main window loads:
    /// &lt;PluginSection&gt;&lt;plugins&gt;&lt;add ID=".." Assembly="X.dll" Type="Namespace.Module" /&gt;&lt;/plugins&gt;&lt;/PluginSection&gt;
    /// </summary>
    public class PluginConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// IsDefaultCollection=false means the entries sit inside a &lt;plugins&gt; child element,
        /// not directly in the section.
        /// </summary>
        [ConfigurationProperty("plugins", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(PluginConfigurationCollection))]
        public PluginConfigurationCollection PluginCollection
        {
            get { return (PluginConfigurationCollection)base["plugins"]; }
        }
    }

    public class PluginConfigurationCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Indexes by position in file order; this class offers no lookup by ID.
        /// </summary>
        public PluginConfigurationElement this[int index]
        {
            get { return (PluginConfigurationElement)BaseGet(index); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new PluginConfigurationElement();
        }

        /// <summary>
        /// The base collection uses this key to match add, remove and clear entries.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((PluginConfigurationElement)element).ID;
        }
    }

    public class PluginConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// A required attribute missing from an entry makes loading the section fail with a
        /// configuration error.
        /// </summary>
        [ConfigurationProperty("ID", IsRequired = true, IsKey = true)]
        public string ID
        {
            get { return (string)base["ID"]; }
        }

        [ConfigurationProperty("Assembly", IsRequired = true)]
        public string Assembly
        {
            get { return (string)base["Assembly"]; }
        }

        [ConfigurationProperty("Type", IsRequired = true)]
        public string Type
        {
            // Only the type name as written in the file; nothing here resolves or loads it.
            get { return (string)base["Type"]; }
        }
    }
}

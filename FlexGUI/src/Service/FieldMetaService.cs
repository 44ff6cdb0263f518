using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinGrid;

namespace FlexGUI.Service
{
    /// <summary>
    /// Reads and writes field-layout files: XML lists of FieldMetaInfo (root ArrayOfFieldMetaInfo,
    /// one FieldMetaInfo element per field with ColName, ColDisplayName, Visible, Width ...).
    /// </summary>
    public static class FieldMetaService
    {
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<FieldMetaInfo>));

        /// <summary>
        /// A name without a folder is looked up in GridFieldsDirectory, then in its Custom folder
        /// (the users' layouts). A file that is not there gives an empty list.
        /// </summary>
        public static List<FieldMetaInfo> LoadFieldsInfo(string fileName)
        {
            string path = Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, fileName);
            if (!File.Exists(path))
                path = Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), fileName);
            if (!File.Exists(path))
                return new List<FieldMetaInfo>();
            using (FileStream stream = File.OpenRead(path))
            {
                return (List<FieldMetaInfo>)serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes the grid's current columns, in visible order, for the bands that its field lists
        /// cover: key, caption, shown or hidden, width and format, with the band index in
        /// ToolTipText.
        /// </summary>
        public static void SaveCustomFields(string path, FlexDataGridView grid)
        {
            List<FieldMetaInfo> fields = new List<FieldMetaInfo>();
            int bands = grid.DefaultFields == null ? grid.DisplayLayout.Bands.Count : grid.DefaultFields.Length;
            for (int i = 0; i < bands && i < grid.DisplayLayout.Bands.Count; i++)
            {
                foreach (UltraGridColumn column in grid.DisplayLayout.Bands[i].Columns.Cast<UltraGridColumn>().OrderBy(c => c.Header.VisiblePosition))
                {
                    fields.Add(new FieldMetaInfo
                    {
                        ColName = column.Key,
                        ColDisplayName = column.Header.Caption,
                        Visible = !column.Hidden,
                        Width = column.Width,
                        Format = column.Format,
                        ToolTipText = i.ToString()
                    });
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, fields);
            }
        }
    }
}

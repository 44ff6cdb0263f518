using System;

namespace FlexGUI.Common
{
    public static class Consts
    {
        /// <summary>
        /// Stands for "no date" in records and queries.
        /// </summary>
        public static readonly DateTime NullDate = new DateTime(1900, 1, 1);
    }
}

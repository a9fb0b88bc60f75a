using System;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Colonne de tri d'une grille : son nom, son sens et son rang parmi les tris.
    /// </summary>
    [Serializable]
    public class SortedColumn
    {
        public string Name { get; set; }

        public SortDirection Direction { get; set; }

        public int SortOrder { get; set; }
    }
}

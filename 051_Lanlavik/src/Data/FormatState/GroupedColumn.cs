using System;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Colonne de regroupement d'une grille : son nom, son titre et son rang parmi les regroupements.
    /// </summary>
    [Serializable]
    public class GroupedColumn
    {
        public string Name { get; set; }

        /// <summary>
        /// Titre long de la colonne.
        /// </summary>
        public object LongHeader { get; set; }

        public int Order { get; set; }
    }
}

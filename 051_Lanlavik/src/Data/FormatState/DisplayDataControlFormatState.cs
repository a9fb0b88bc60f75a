using System;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// État d'affichage d'un contrôle de données en trois zones (filtre, maître, esclave) : leur disposition,
    /// leur ouverture et leur taille.
    /// </summary>
    [Serializable]
    public class DisplayDataControlFormatState : FormatStateElementBase
    {
        /// <summary>
        /// Nom de la disposition des zones ; null pour celle par défaut.
        /// </summary>
        public string LayoutType { get; set; }

        public bool IsFilterExpanded { get; set; }

        public bool IsMasterExpanded { get; set; }

        public bool IsSlaveExpanded { get; set; }

        public double FilterSize { get; set; }

        public double MasterSize { get; set; }

        public double SlaveSize { get; set; }
    }
}

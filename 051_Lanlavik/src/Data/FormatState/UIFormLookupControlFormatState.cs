using System;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// État d'affichage d'une liste de choix en fenêtre : ouverture de son filtre et de son détail.
    /// </summary>
    [Serializable]
    public class UIFormLookupControlFormatState : FormatStateElementBase
    {
        public bool IsFilterExpanded { get; set; }

        public bool IsSlaveExpanded { get; set; }
    }
}

using System;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// État d'affichage d'un expander : son ouverture.
    /// </summary>
    [Serializable]
    public class ExtendedExpanderFormatState : FormatStateElementBase
    {
        /// <summary>
        /// Vrai si l'expander est déplié.
        /// </summary>
        public bool IsExpanded { get; set; }
    }
}

using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    /// <summary>
    /// Type d'export du carnet d'adresses
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.CarnetAdresses.TypeExportCarnetAdresses" )]
    public enum TypeExportCarnetAdresses
    {
        /// <summary>
        /// CSV
        /// </summary>
        [EnumValueDescription("CSV", "CSV")]
        CSV = 0,

        /// <summary>
        /// Outlook
        /// </summary>
        [EnumValueDescription("Outlook", "Outlook")]
        Outlook,
    }
}

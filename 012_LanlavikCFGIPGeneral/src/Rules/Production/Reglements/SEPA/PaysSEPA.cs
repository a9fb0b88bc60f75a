using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Rules.Production.Reglements.SEPA
{
    /// <summary>
    /// Enumération des pays 
    /// </summary>
    [Flags]
    public enum PaysSEPA
    {
        /// <summary>
        /// Pays France
        /// </summary>
        [EnumValueDescription("France", "FR")]
        France = 1,

        /// <summary>
        /// Pays Espagne
        /// </summary>
        [EnumValueDescription("Espagne", "ES")]
        Espagne = 2
    }
}

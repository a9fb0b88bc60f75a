using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Production.Reglements
{
    /// <summary>
    /// Versions de fichier de virement autorisées par la norme SEPA
    /// </summary>
    [EnumDescription("IXLEFEN.Production.Reglements.VersionFichierVirement")]
    public enum VersionFichierVirement
    {
        /// <summary>Version 2 (PAIN.001.001.02)</summary>
        [EnumValueDescription("Version2", "PAIN.001.001.02")]
        Version2 = 0,


        /// <summary>Version 3 (PAIN.001.001.03)</summary>
        [EnumValueDescription("Version3", "PAIN.001.001.03")]
        Version3 = 1
    }
}

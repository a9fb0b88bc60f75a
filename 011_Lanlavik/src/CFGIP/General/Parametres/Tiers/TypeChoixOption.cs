using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Type de choix de l'option
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeChoixOption")]
    public enum TypeChoixOption
    {
        /// <summary>
        /// Sur option
        /// </summary>
        [EnumValueDescription("Libelle0", 0)]
        SurOption = 0,
        /// <summary>
        /// De droit
        /// </summary>
        [EnumValueDescription("Libelle1", 1)]
        DeDroit = 1
    }
}

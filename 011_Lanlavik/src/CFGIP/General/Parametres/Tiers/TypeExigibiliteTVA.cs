using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types d'exigibilité de TVA
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.ExigibiliteTVA")]
    public enum TypeExigibiliteTVA
    {
        /// <summary>
        /// Encaissement
        /// </summary>
        [EnumValueDescription("Libelle0", 0)]
        Encaissement = 0,
        
        /// <summary>
        /// Débits
        /// </summary>
        [EnumValueDescription("Libelle1", 1)]
        Debits = 1
    }
}

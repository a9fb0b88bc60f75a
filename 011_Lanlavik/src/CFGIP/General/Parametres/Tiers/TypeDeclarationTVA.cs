using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types de déclarations TVA
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeDeclarationTVA")]
    public enum TypeDeclarationTVA
    {
        /// <summary>
        /// CA3 simple
        /// </summary>
        [EnumValueDescription("3310-CA3", 0)]
        CA3 = 0,
        
        /// <summary>
        /// Décompte mensuel TVA (entreprises agricoles)
        /// </summary>
        [EnumValueDescription("3517 AGR-CA 12A/12AE", 1)]
        AGR_CA_12A_12AE = 1,
        
        /// <summary>
        /// Décompte mensuel TVA SERVICES
        /// </summary>
        [EnumValueDescription("3517 S-CA12/CA12E", 2)]
        S_CA12_CA12E = 2
    }
}

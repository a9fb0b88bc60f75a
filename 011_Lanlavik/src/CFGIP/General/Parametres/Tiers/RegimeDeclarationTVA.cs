using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Régime de déclaration TVA
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.RegimeDeclarationTVA")]
    public enum RegimeDeclarationTVA
    {
        /// <summary>
        /// Réel normal
        /// </summary>
        [EnumValueDescription("Libelle0", 0)]
        ReelNormal = 0,
        /// <summary>
        /// Réel simplifié
        /// </summary>
        [EnumValueDescription("Libelle1", 1)]
        ReelSimplifie = 1,
        /// <summary>
        /// Remboursement forfaitaire
        /// </summary>
        [EnumValueDescription("Libelle2", 2)]
        RemboursementForfaitaire = 2
    }
}

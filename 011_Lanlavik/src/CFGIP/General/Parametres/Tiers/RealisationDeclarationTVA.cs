using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Réalisation de la déclaration TVA
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.RealisationDeclarationTVA")]
    public enum RealisationDeclarationTVA
    {
        /// <summary>
        /// Client
        /// </summary>
        [EnumValueDescription("Libelle0", 0)]
        Client = 0,
        /// <summary>
        /// Prestataire / Comptable
        /// </summary>
        [EnumValueDescription("Libelle1", 1)]
        PrestataireComptable = 1,
        /// <summary>
        /// TVA sur les débits
        /// </summary>
        Debits,
        /// <summary>
        /// TVA sur les encaissements
        /// </summary>
        Encaissement
    }
}

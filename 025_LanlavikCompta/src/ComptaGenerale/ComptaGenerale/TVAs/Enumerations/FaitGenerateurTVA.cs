using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur des Fait générateur de la TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.FaitGenerateurTVA")]
    public enum FaitGenerateurTVA
    {
        /// <summary>
        /// FaitGenerateurTVA Debit
        /// </summary>
        [EnumValueDescription("Debit", 0)]
        Debit = 0,

        /// <summary>
        /// FaitGenerateurTVA Encaissement
        /// </summary>
        [EnumValueDescription("Encaissement", 1)]
        Encaissement = 1,

        /// <summary>
        /// Fait générateur non défini
        /// </summary>
        [EnumValueDescription("NonDefini", 2)]
        NonDefini = 2,

        /// <summary>
        /// TVA exigible lors du traitement des paiements
        /// </summary>
        [EnumValueDescription("TraitePaiements", 3)]
        TraitePaiements = 3,

        /// <summary>
        /// Fait générateur comptable (valeur par défaut d'une nature d'opération par type de dossier)
        /// </summary>
        [EnumValueDescription("Comptable", 4)]
        Comptable = 4
    }
}

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur sur les types des code de la TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeCodeTVA")]
    public enum TypeCodeTVA
    {
        /// <summary>
        /// Type de Code TVA " Achats "
        /// </summary>
        [EnumValueDescription("Achat", 0)]
        Achats = 0,

        /// <summary>
        /// Type de Code TVA " Ventes "
        /// </summary>
        [EnumValueDescription("Vente", 1)]
        Ventes = 1,

        /// <summary>
        /// Types de Code TVA " Immobilisations "
        /// </summary>
        [EnumValueDescription("Immobilisation", 2)]
        Immobilisations = 2,

        /// <summary>
        /// Types de Code TVA " TVA "
        /// </summary>
        [EnumValueDescription("TVA", 3)]
        TVA = 3
    }
}

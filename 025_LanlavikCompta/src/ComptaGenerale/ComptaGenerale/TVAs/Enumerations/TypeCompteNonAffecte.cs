using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumerateur pour les type de compte non affecte
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.TVAs.TypeCompteNonAffecte")]
    public enum TypeCompteNonAffecte
    {
        /// <summary>
        /// Client
        /// </summary>
        [EnumValueDescription(nameof(Client), 0)]
        Client,

        /// <summary>
        /// Fournisseur
        /// </summary>
        [EnumValueDescription(nameof(Fournisseur), 1)]
        Fournisseur,

        /// <summary>
        /// Autre
        /// </summary>
        [EnumValueDescription(nameof(Autre), 2)]
        Autre
    }
}

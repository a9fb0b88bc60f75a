/*
 * Lists three contract origins, 0 to 2, each tied to a resource key and a string code equal to its
 * value.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    #region EnumProvenanceContrat Enumeration
    /// <summary>
    /// Equivalent à EnumOrigineContrat Entity
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.ProvenanceContrat")]
    public enum EnumProvenanceContrat
    {
        /// <summary>
        /// The key MoulDonnees differs from the member name MoulinetteDonnees.
        /// </summary>
        [EnumValueDescription("MoulDonnees", "0")]
        MoulinetteDonnees = 0, 

        [EnumValueDescription("ImportDonnees", "1")]
        ImportDonnees = 1,

        [EnumValueDescription("Saisie", "2")]
        Saisie = 2
    }
    #endregion
}

/*
 * Enumerates the document types an exchanged entry can carry.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Type de document d'une écriture échangée
    /// </summary>
    public enum TypeDocumentV1
    {
        /// <summary>
        /// Autre is the default value 0, and the other members keep implicit values in declaration
        /// order.
        /// </summary>
        Autre,
        Avoir,
        Chèque,
        Effet,
        Facture,
        LettreDeChange,
        OD,
        Prelevement,
        TIPActif,
        TIPPassif,
        TipTelepaiement,
        VirementBanque,
        VirementCaisse,
        VirementUE
    }
}

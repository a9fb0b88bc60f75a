/*
 * Thirty document types numbered implicitly 0 to 29 in declaration order, so inserting one
 * renumbers every later member.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Type du document (pièce) d'une écriture.
    /// </summary>
    public enum TypeDocument
    {
        /// <summary>
        /// Cheque is 0 and so the value an unset field holds, rather than EcritureNonRenseignee,
        /// which is 3.
        /// </summary>
        Cheque,
        Facture,
        Avoir,
        EcritureNonRenseignee,
        Effet,
        LettreDeChange,
        OD,
        Prelevement,
        TIPActif,
        TIPPassif,
        TipTelepaiement,
        VirementBanque,
        VirementCaisse,
        VirementUE,
        Acompte,
        Annexe,
        Autre,
        AvoirAchat,
        AvoirVente,
        Espèces,
        Extourne,
        Extrait,
        ModeReglement,
        Odre,
        PieceComptable,
        Recu,
        Remise,
        Resultat,
        Salaire,
        Situation
    }
}

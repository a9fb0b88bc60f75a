/*
 * Enumerates the provenances a movement of an exchanged entry can have.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Provenance d'un mouvement échangé
    /// </summary>
    public enum ProvenanceMouvementV1
    {
        /// <summary>
        /// Values are implicit, from 0 here upward.
        /// </summary>
        Automatique,
        CreeParCodeTVA,
        EcritureIVAConnexe,
        EcritureProrata,
        ModifieApresSelectionTVAParDefaut,
        ModifieParUtilisateur
    }
}

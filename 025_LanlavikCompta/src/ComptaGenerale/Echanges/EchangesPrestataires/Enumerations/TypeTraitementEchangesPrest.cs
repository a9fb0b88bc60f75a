/*
 * Names the kind of processing an exchange carries out. Values run from 0 upward in declaration
 * order, so inserting a member shifts every later number.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type de traitement d'un échange prestataire.
    /// </summary>
    public enum TypeTraitementEchangesPrest
    {
        /// <summary>
        /// GestionCompte has value 0, so an unset field reads as this rather than Inconnu or Aucun.
        /// </summary>
        GestionCompte,
        ReglementsCodesAFK,
        GestionEcriture,
        Inconnu,
        AffacturageContenu,
        Analytiques,
        Aucun,
        EcrituresFichierEcritures,
        BCA,
        Echeances,
        EcheancesIntergroupes,
        Immobilisations,
        JournauxContenu,
        LocalisationPieces,
        ParametrageChequier,
        Reception,
        RfaFacture,
        TVA
    }
}

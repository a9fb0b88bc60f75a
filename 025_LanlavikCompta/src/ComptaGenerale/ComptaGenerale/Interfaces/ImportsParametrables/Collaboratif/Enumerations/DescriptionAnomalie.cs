/*
 * Names the anomalies an import can report, numbered by position from 0 to 27. Inserting or moving
 * a member renumbers every later one.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération DescriptionAnomalie (valeurs nommées par le code).
    /// </summary>
    public enum DescriptionAnomalie
    {
        /// <summary>
        /// Equals 0, so it is the value of any unset field of this type.
        /// </summary>
        CentralisationDuCompte,
        CodeTvaIncoherentAvecCompte,
        /// <summary>
        /// Colonne_Vide (2) and Colonne_Vide_Bloquante (3) are separate values.
        /// </summary>
        Colonne_Vide,
        Colonne_Vide_Bloquante,
        CompteCentralisateurIntrouvableAuDossier,
        TypeDeCompteDuCentralisateur,
        Chaine_vide_format_invalide,
        CodeTvaAbsentDuPlan,
        CompteOuCorrespondanceAbsentDossier,
        ControleCompriseExerciceComptable,
        ControleMontantDebitCreditMontantDevise,
        CorrCodeDeviseEnregistreDossierOuMonnaiePays,
        CorrCodeReferenceCoherentTousLesJournaux,
        DateAnterieureDerniereCloture,
        DateDernierJourDeLaSituationPossible,
        DatePieceDernierJourDeLaSituation,
        ExisteTauxChangeDevisePourPeriode,
        FormatJnlEstUnObligatoire,
        Format_invalide,
        IncoherenceEntreCodeTvaEtCompte,
        JnlOuCorrespondanceIntrouvableDansLeDossier,
        JournalExcluParCorrespondance,
        /// <summary>
        /// The identifier holds an accented letter, and Enum.ToString returns it unchanged, so
        /// string comparisons must match it exactly.
        /// </summary>
        Ligne_supprimée_car_montants_nuls,
        ModeDeRglIntrouvableDossier,
        PeriodeDIntegrationOuverte,
        /// <summary>
        /// Valeur_Hors_Borne (25) and Valeur_hors_bornes (26) are separate values.
        /// </summary>
        Valeur_Hors_Borne,
        Valeur_hors_bornes,
        ZoneObligatoireNonRenseignee
    }
}

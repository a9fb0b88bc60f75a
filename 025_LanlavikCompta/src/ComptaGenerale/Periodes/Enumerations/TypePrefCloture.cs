namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    /// <summary>
    /// Types de préférences de la fonction cloture.
    /// </summary>
    [EnumDescription("")]
    [DataContract]
    public enum TypePrefCloture
    {
        /// <summary>
        /// Compte de perte pour les processus de clotures.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.CptPerte)]
        [EnumMember]
        CptPerte = 0,

        /// <summary>
        /// Compte de benefice pour les processus de clotures.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.CptBenefice)]
        [EnumMember]
        CptBenefice = 1,

        /// <summary>
        /// Compte d'affectation du résultat pour les processus de cloture.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.AffResultat)]
        [EnumMember]
        AffResultat = 2,

        /// <summary>
        /// Compte de variation du capitale pour les processus de cloture.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.CptVariationCapital)] 
        [EnumMember]
        CptVariationCapital = 3,

        /// <summary>
        /// Journal associé aux ODs d'affectation de résultat fiscal.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.JnlAffResultatFiscal)]
        [EnumMember]
        JnlAffResultatFiscal = 4,

        /// <summary>
        /// Journal associé aux ODs d'affectation du résultat de gestion.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.JnlAffResultatGestion)]
        [EnumMember]
        JnlAffResultatGestion = 5,

        /// <summary>
        /// Journal associé aux ODs d'affectation du résultat comptable.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.JnlAffResultatMixte)]
        [EnumMember]
        JnlAffResultatMixte = 6,

        /// <summary>
        /// Correspondance entre les compte N et N+1 lors d'une clôture avec transformations en
        /// cptes de bilan (CPC).
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.CptATransformerGenExt)]
        [EnumMember]
        CptATransformerGenExt = 7,

        /// <summary>
        /// Choix du type de lettrage à réaliser pour les comptes devenant fermés à l'exercice suivant la cloture
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.LettrAvantCloture)]
        [EnumMember]
        LettrAvantCloture = 8,

        /// <summary>
        /// Reprise des paramètres d'archivage liés à l'exercice à supprimer.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.RepriseParamArchivage)]
        [EnumMember]
        RepriseParamArchivage = 9,

        /// <summary>
        /// Reprise des paramètres de suppression liés à l'exercice à supprimer.
        /// </summary>
        [EnumValueDescription("" , (uint)TypePrefCloture.RepriseParamSupprExo)]
        [EnumMember]
        RepriseParamSupprExo = 10,
        
        /// <summary>
        /// Pour la suppression globale des comptes non utilisés de l'exercice antérieur.
        /// </summary>
        [EnumValueDescription("" , (uint)TypePrefCloture.SupprCptNonUtilises)]
        [EnumMember]
        SupprCptNonUtilises = 11,

        /// <summary>
        /// Pour la suppression globale des activités non utilisées de l'exercice de clôture 
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.SupprActiNonUtilisees)]
        [EnumMember]
        SupprActiNonUtilisees = 12,

        /// <summary>
        /// Clôture des comptes de résultat : les journaux et la date de clôture n'en sont modifiables que si elle est demandée.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.Cloturer)]
        [EnumMember]
        Cloturer = 13,

        /// <summary>
        /// Date de la clôture des comptes de résultat.
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.DateCloture)]
        [EnumMember]
        DateCloture = 14,

        /// <summary>
        /// Comptabilisation du résultat (préférence affichée en lecture seule).
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.ComptabiliserResultat)]
        [EnumMember]
        ComptabiliserResultat = 15,

        /// <summary>
        /// Compte de distribution du résultat consolidé (masqué).
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.CompteDistributionResultatConso)]
        [EnumMember]
        CompteDistributionResultatConso = 16,

        /// <summary>
        /// Compte d'imputation du résultat consolidé (masqué).
        /// </summary>
        [EnumValueDescription("", (uint)TypePrefCloture.CompteImputationResultatConso)]
        [EnumMember]
        CompteImputationResultatConso = 17,

        /// <summary>
        /// Journal des écritures d'affectation du résultat fiscal : même valeur que JnlAffResultatFiscal.
        /// </summary>
        JournalSpecial = JnlAffResultatFiscal,

        /// <summary>
        /// Journal des écritures d'affectation du résultat de gestion : même valeur que JnlAffResultatGestion.
        /// </summary>
        JournalCloture = JnlAffResultatGestion,

        /// <summary>
        /// Journal des écritures d'affectation du résultat comptable (mixte) : même valeur que JnlAffResultatMixte.
        /// </summary>
        JournalAFOuvrir = JnlAffResultatMixte,
    }
}

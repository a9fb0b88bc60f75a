namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    using Data;

    /// <summary>
    /// Type de période.
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypePerioTrv")]
    public enum TypePeriodeTravail
    {
        /// <summary>
        /// Période de l'exercice N.
        /// </summary>
        [EnumValueDescription("P", (uint)TypePeriodeTravail.P)]
        P = 1,

        /// <summary>
        /// Période de l'exercice N-1.
        /// </summary>
        [EnumValueDescription("PMoins1", (uint)TypePeriodeTravail.PMoins1)]
        PMoins1 = 2,

        /// <summary>
        /// Période de l'exercice N-2.
        /// </summary>
        [EnumValueDescription("PMoins2", (uint)TypePeriodeTravail.PMoins2)]
        PMoins2 = 3,

        /// <summary>
        /// Période de l'exercice N-3.
        /// </summary>
        [EnumValueDescription("PMoins3", (uint)TypePeriodeTravail.PMoins3)]
        PMoins3 = 4,

        /// <summary>
        /// Période de l'exercice N-4.
        /// </summary>
        [EnumValueDescription("PMoins4", (uint)TypePeriodeTravail.PMoins4)]
        PMoins4 = 5,

        /// <summary>
        /// Période de l'exercice N-5.
        /// </summary>
        [EnumValueDescription("PMoins5", (uint)TypePeriodeTravail.PMoins5)]
        PMoins5 = 6,

        /// <summary>
        /// Période de l'exercice N+1.
        /// </summary>
        [EnumValueDescription("PPlus1", (uint)TypePeriodeTravail.PPlus1)]
        PPlus1 = 0,

        /// <summary>
        /// Période saisie à la demande de l'utilisateur (dates libres, sans période).
        /// </summary>
        [EnumValueDescription("DemandeUtilisateur", (uint)TypePeriodeTravail.DemandeUtilisateur)]
        DemandeUtilisateur = 7,

        /// <summary>
        /// Aucune période : période intemporelle.
        /// </summary>
        [EnumValueDescription("Aucun", (uint)TypePeriodeTravail.Aucun)]
        Aucun = 8,

        /// <summary>
        /// Période de travail de la balance.
        /// </summary>
        [EnumValueDescription("Balance", (uint)TypePeriodeTravail.Balance)]
        Balance = 9,

        /// <summary>
        /// Période de l'exercice.
        /// </summary>
        [EnumValueDescription("Exercice", (uint)TypePeriodeTravail.Exercice)]
        Exercice = 10,

        /// <summary>
        /// Période des opérations.
        /// </summary>
        [EnumValueDescription("Opérations", (uint)TypePeriodeTravail.Opérations)]
        Opérations = 11,

        /// <summary>
        /// Période de l'application.
        /// </summary>
        [EnumValueDescription("Application", (uint)TypePeriodeTravail.Application)]
        Application = 12,

        /// <summary>
        /// Période de consultation.
        /// </summary>
        [EnumValueDescription("Consultation", (uint)TypePeriodeTravail.Consultation)]
        Consultation = 13,

        /// <summary>
        /// Période de travail de la situation.
        /// </summary>
        [EnumValueDescription("PeriodeTravailSituation", (uint)TypePeriodeTravail.PeriodeTravailSituation)]
        PeriodeTravailSituation = 14,

        /// <summary>
        /// Période de la clôture.
        /// </summary>
        [EnumValueDescription("PeriodeCloture", (uint)TypePeriodeTravail.PeriodeCloture)]
        PeriodeCloture = 15,

        /// <summary>
        /// Septième période de travail du dossier (la période numéro 7).
        /// </summary>
        Septieme = DemandeUtilisateur,

        /// <summary>
        /// Période de travail courante (la période P de l'exercice N).
        /// </summary>
        Periode = P,

        /// <summary>
        /// Période variable (la période numéro 13 : la période de consultation, aux dates choisies).
        /// </summary>
        PeriodeVariable = Consultation,

        /// <summary>
        /// Période corrigée.
        /// </summary>
        [EnumValueDescription("Corrigee", (uint)TypePeriodeTravail.Corrigee)]
        Corrigee = 16,

        /// <summary>
        /// Période générale (période 99, prise par défaut sans dates de consultation).
        /// </summary>
        [EnumValueDescription("PG", (uint)TypePeriodeTravail.PG)]
        PG = 17,

        /// <summary>
        /// Période de travail de la gestion périodique (déclarations).
        /// </summary>
        [EnumValueDescription("GestionPeriodique", (uint)TypePeriodeTravail.GestionPeriodique)]
        GestionPeriodique = 18,

        /// <summary>
        /// Période de travail des traitements du poste client (acomptes).
        /// </summary>
        [EnumValueDescription("TraitementClient", (uint)TypePeriodeTravail.TraitementClient)]
        TraitementClient = 19,

        /// <summary>
        /// Deuxième période de travail du dossier : la période de l'exercice N-1.
        /// </summary>
        PeriodePlusUn = PMoins1,

        /// <summary>
        /// Troisième période de travail du dossier : la période de l'exercice N-2.
        /// </summary>
        PeriodePlusDeux = PMoins2,
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Défini les étapes du processus de clotures, provisoire et définitive.
    /// </summary>
    [System.Flags]
    public enum EtapeProcessusCloture
    {
        /// <summary>
        /// Bit flags: several steps can be combined into one value, and None (0) means no step.
        /// </summary>
        None = 0,

        /// <summary>
        /// Création de l'exercice N+1.
        /// </summary>
        CreationExercice = 1 << 0,

        /// <summary>
        /// Report des valeurs en N+1 (incluant composant RAF des immobilisation).
        /// </summary>
        ReportValeurs = 1 << 1,

        /// <summary>
        /// Annulation de la cloture provisoire de l'exercice N-1.
        /// </summary>
        AnnulerClotureProvisoire = 1 << 2,

        /// <summary>
        /// Arrêt mensuel.
        /// </summary>
        ArreterMensuel = 1 << 3,

        /// <summary>
        /// Validation des écritures des sorties provisoire à la dernière période ouvert de l'exercice N.
        /// </summary>
        ValiderEcritures = 1 << 4,

        /// <summary>
        /// Génération des ANouveaux de l'exercice N+1.
        /// </summary>
        GenererANouveaux = 1 << 5,

        /// <summary>
        /// Affectation du résultat de l'exercice N + cloture provisoire si présente.
        /// </summary>
        AffectationResultats = 1 << 6,

        /// <summary>
        /// Génération des valeurs extra comptable sur l'exercice N.
        /// </summary>
        GenererExtournes = 1 << 7,

        /// <summary>
        /// Sorties de dotation des immobilisations et clôture des plans de compo/dérog sur l'exercice N.
        /// </summary>
        Immobilisations = 1 << 8,

        /// <summary>
        /// Sorties des emprunts à la date de cloture N.
        /// </summary>
        EmpruntsContrats = 1 << 9,

        /// <summary>
        /// Sorties de stock à la date de cloture N.
        /// </summary>
        Stocks = 1 << 10,

        /// <summary>
        /// Edition de la cloture.
        /// </summary>
        EditionCloture = 1 << 11,

        /// <summary>
        /// Suppression des comptes N non utilisés sur l'exercice N+1. 
        /// </summary>
        SuppressionComptesNonUtilises = 1 << 12,

        /// <summary>
        /// Suppression des activités N non utilisées sur l'exercice N+1. 
        /// </summary>
        SuppressionActivitesNonUtilisees = 1 << 13,

        /// <summary>
        /// Finalisation de la cloture exercice.
        /// </summary>
        FinalisationClotureExercice = 1 << 14,

        /// <summary>
        /// Finalisation de la cloture provisoire.
        /// </summary>
        FinalisationClotureProvisoire = 1 << 15,

        /// <summary>
        /// Finalisation de la création de l'exercice N+1 de déclo de N2.
        /// </summary>
        RecreationExerciceDeclotureN2 = 1 << 16,

        /// <summary>
        /// Génération du fichier des écritures comptables (FEC) de l'exercice clos.
        /// </summary>
        GenerationFichierFEC = 1 << 17,

        /// <summary>
        /// Génération des statistiques de l'exercice clos.
        /// </summary>
        GenerationStatistiques = 1 << 18,

        /// <summary>
        /// Intégration de la communauté enrichie traitée (état technique).
        /// </summary>
        IntegrationCommunauteEnrichieTraitee = 1 << 19,

        /// <summary>
        /// Ruche rafraîchie (état technique).
        /// </summary>
        RucheRafraichie = 1 << 20,

        /// <summary>
        /// Produits réalisés en cours.
        /// </summary>
        ProduitsRealisesEnCours = 1 << 21,

        /// <summary>
        /// Produits constatés en cours.
        /// </summary>
        ProduitsConstatesEnCours = 1 << 22,

        /// <summary>
        /// Reprise du détail des mouvements de TVA reportés.
        /// </summary>
        RepriseDetailMouvementTVARepoted = 1 << 23,

        /// <summary>
        /// Validation des déclarations de TVA.
        /// </summary>
        ValidationDeclarationTVA = 1 << 24
    }
}

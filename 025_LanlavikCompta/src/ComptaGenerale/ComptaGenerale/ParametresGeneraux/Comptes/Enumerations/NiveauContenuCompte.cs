using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour un compte
    /// </summary>
    [Flags]
    public enum NiveauContenuCompte
    {
        /// <summary>
        /// Aucun contenu
        /// </summary>
        Aucun = 0,
        /// <summary>
        /// Informations de base du compte
        /// </summary>
        Base = 1,
        /// <summary>
        /// Informations complémentaires du compte
        /// </summary>
        Compl = 2,
        /// <summary>
        /// Informations du compte sur l'exercice
        /// </summary>
        Exercice = 4,
        /// <summary>
        /// Informations complémentaires du compte sur l'exercice
        /// </summary>
        ComplExercice = 8,
        /// <summary>
        /// Données extra-comptables du compte
        /// </summary>
        DonneeExtraCompta = 16,
        /// <summary>
        /// Commentaire du compte
        /// </summary>
        Commentaire = 32,
        /// <summary>
        /// Paramètres de saisie du compte
        /// </summary>
        ParamSaisie = 64,
        /// <summary>
        /// Paramètres de saisie des affectations analytiques du compte
        /// </summary>
        ParamSaisieAffectation = 128,
        /// <summary>
        /// Libellés traduits du compte
        /// </summary>
        LibellesTraduits = 256,
        /// <summary>
        /// Zones libres du compte
        /// </summary>
        ZonesLibres = 512,

        /// <summary>
        /// Tout le contenu du compte
        /// </summary>
        All = 1023,

        /// <summary>
        /// Identifiant et clé du compte
        /// </summary>
        IdEtCle = Base,

        /// <summary>
        /// Données principales du compte
        /// </summary>
        DonneesPrincipales = Base | Compl,

        /// <summary>
        /// Contenu de base du compte
        /// </summary>
        ContenuBase = Base,

        /// <summary>
        /// Identifiant du compte uniquement
        /// </summary>
        IdUniquement = Aucun,

        /// <summary>
        /// Uniquement les informations de base du compte
        /// </summary>
        UniquementLesInformationsDeBase = Base,

        /// <summary>
        /// Compte sans ses données complémentaires
        /// </summary>
        SANS_DONNEES_COMPLEMENTAIRES = Base,

        /// <summary>
        /// Le compte seul
        /// </summary>
        Compte = Base,

        /// <summary>
        /// Statut du compte
        /// </summary>
        Statut = Base,

        /// <summary>
        /// Compte dans le contexte de l'exercice
        /// </summary>
        Contexte = Base | Exercice,

        /// <summary>
        /// Compte avec ses données complémentaires
        /// </summary>
        AvecCCC = Base | Compl,

        /// <summary>
        /// Informations du compte au plan comptable (base) et de l'exercice
        /// </summary>
        InformationsExerciceAvecPlanComptable = Base | Exercice,

        /// <summary>
        /// Paramétrage de base du compte
        /// </summary>
        ParametrageDeBase = Base,

        /// <summary>
        /// Référence minimale du compte
        /// </summary>
        ReferenceMinimal = Base,
        AvecDescriptionEtat = Base | Compl,
        ContenuPrincipalEtAnalytique = Base | Compl | ParamSaisieAffectation,
        ContenuSaisie = Base | ParamSaisie,
        ContenuSaisieEtCommentaire = Base | ParamSaisie | Commentaire,
        GererEcheances = Base | Compl,
        InfosSeulesCManuel = Base,
        LibelleAbrege = Base,
        LibelleCompteRapide = Base,
        LibellePlanComptable = Base,
        Niveau_0_Id = Aucun,
        Niveau_4_Libelle = Base,
        Niveau_7_AxeAnalytique = Base | ParamSaisieAffectation,
        Surcharge = Base | ComplExercice,
        Tva = Base | Compl,

        /// <summary>
        /// Informations de base du compte (numéro) lues pour l'en-tête des échanges
        /// </summary>
        Balzac = Base,

        /// <summary>
        /// Compte pour la consultation des mouvements : plan comptable et exercice (lettrable, pointable)
        /// </summary>
        Consultation = Base | Compl | Exercice | ComplExercice,

        /// <summary>
        /// Compte pour le grand livre et le plan comptable de la fiche : plan comptable et exercice
        /// </summary>
        GrandLivreEtPCF = Base | Compl | Exercice | ComplExercice,

        /// <summary>
        /// Compte pour les sous-totaux : base et exercice
        /// </summary>
        SousTotal = Base | Exercice,
        /// <summary>
        /// Compte simple : informations de base
        /// </summary>
        Simple = Base
    }
}

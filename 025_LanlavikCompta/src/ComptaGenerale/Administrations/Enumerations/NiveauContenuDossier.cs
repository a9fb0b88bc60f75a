using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Niveau de contenu demandé au chargement d'un dossier. Paramétrage, références, écritures et
    /// liens étalons se combinent ; les autres valeurs désignent un niveau de chargement nommé.
    /// </summary>
    [Flags]
    public enum NiveauContenuDossier
    {
        Aucun = 0,
        Parametrage = 1,
        Reference = 2,
        Ecriture = 4,
        LienEtalon = 8,
        Minimal = 16,
        Entete,
        EnTeteGESI,
        EnteteTemporel,
        Base,
        Simple,
        SimpleAvecDefAnal,
        Standard,
        Complet,
        Detail,
        SansDetail,
        SansCalcul,
        Synthese,
        Niveau0,
        Principal,
        Caracteristiques,
        Contexte,
        Entreprise,
        SocieteAvecPlan,
        DonneesDossierEtDossierEntreprise,
        DossierEtExerciceTravail,
        DossierDansSelection,
        DossierParam,
        DossierSansPaie,
        ContenuDossierSansSecteurAnalytiqueSansProfils,
        IngredientsDossier,
        AvecDonnees,
        Parametre,
        Etalon,
        ExerciceLigne,
        Intacte,
        Migration,
        StructureSeule
    }
}

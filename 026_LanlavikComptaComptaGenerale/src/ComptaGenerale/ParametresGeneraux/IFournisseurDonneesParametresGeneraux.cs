namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;

    using ComptesEnumerations = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

    /// <summary>
    /// Interface du fournisseur de données de parametres généraux
    /// </summary>
    public interface IFournisseurDonneesParametresGeneraux
    {
        /// <summary>
        /// Obtenir la liste des intervalles en fonction des types
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">dossier concerné</param>
        /// <param name="codes">liste des codes correspondant aux types</param>
        /// <returns>Liste d'intervalles</returns>
        BusinessResult<List<IntervalleCompte>> DonnerIntervallesPourCodes(int? domaineId, Guid dossierId, List<short> codes);

        /// <summary>
        /// Vérifier si l'exercice est ouvert
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>True si l'exercice existe et est ouvert, false sinon</returns>
        BusinessResult<bool> ExerciceEstOuvert(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Vérifier l'existance du Code Alpha
        /// </summary>
        /// <param name="compte">compte comptable</param>
        /// <param name="estComptePresentSurExo">Vaut vrai si le compte est présent sur tous les exercices du dossier de travail.</param>
        /// <returns>Resultat de la verification</returns>
        BusinessResult<bool> VerifierExistanceCodeAlpha(Compte compte, bool estComptePresentSurExo);

        /// <summary>
        /// Chargement d'un compte depuis son identifiant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="niveauContenuCompte">Niveau de détail du contenu chargé</param>
        /// <returns>Compte chargé depuis la base avec tout son contenu</returns>
        BusinessResult<Compte> ChargerCompte(Guid dossierId, Guid exerciceId, Guid compteId, ComptesEnumerations.NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Charger un compte par son numero
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="numeroCompte">Numero du compte</param>
        /// <param name="niveauContenuCompte">Niveau de détail du contenu chargé</param>
        /// <returns>Compte recherché</returns>
        BusinessResult<Compte> ChargerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte, ComptesEnumerations.NiveauContenuCompte niveauContenuCompte);

        /// <summary>Charger le compte par son code alpha</summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="codeAlpha">code alphabétique du compte</param>
        /// <param name="niveauContenuCompte">Niveau de détail du contenu chargé</param>
        /// <returns>compte</returns>
        BusinessResult<Compte> ChargerCompteParCodeAlpha(Guid dossierId, Guid exerciceId, string codeAlpha, ComptesEnumerations.NiveauContenuCompte niveauContenuCompte);

        /// <summary>Charger un compte etalon</summary>
        /// <param name="domaineEtalonId">Dommaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Compte Etalon</returns>
        BusinessResult<Compte> ChargerCompteEtalon(int domaineEtalonId, Guid dossierId, Guid compteId);

        /// <summary>
        /// Chargement de la liste des comptes d'un exercice
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Liste des comptes chargés depuis la base</returns>
        BusinessResult<List<Compte>> DonnerListeComptes(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charger les comptes dans la table Etalon
        /// </summary>
        /// <param name="dossierId">Dossier dans lequel on travaille</param>
        /// <returns>Resultat de la recherche</returns>
        BusinessResult<List<Comptes.CompteEtalon>> DonnerListeComptesEtalon(Guid dossierId);

        /// <summary>
        /// Obtenir le compte centralisateur le plus proche pour le radical d'un nouveau compte
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier à interroger</param>
        /// <param name="radicalNouveauCompte">Le radical du nouveau compte à créer</param>
        /// <returns>Le compte le plus proche</returns>
        BusinessResult<Compte> ObtenirCompteCentralisateurPlusProche(Guid dossierId, string radicalNouveauCompte);

        /// <summary>
        /// Charger les préférences du dossier depuis la base
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Les préférences chargées du dossier</returns>
        BusinessResult<CO_PrefGenerale> DonnerPreferences(Guid dossierId);

        /// <summary>Charger la tva rattachée au dossier par son code</summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeTVA">code TVA</param>
        /// <returns>tva</returns>
        BusinessResult<TVA> ChargerTVA(Guid dossierId, string codeTVA);

        /// <summary>Charger la tva rattachée au dossier etalon par son code</summary>
        /// <param name="domaineEtalonId">Identifiant du dommaine de l'etalon</param>
        /// <param name="dossierEtalonId">Identifiant du dossier de l'etalon</param>
        /// <param name="codeTVA">code TVA</param>
        /// <returns>tva</returns>
        BusinessResult<TVA> ChargerTVAEtalon(int domaineEtalonId, Guid dossierEtalonId, string codeTVA);

        /// <summary>
        /// Créer une tva dans un dossier cible depuis la tva d'un autre dossier étalon </summary>
        /// <param name="dossierCibleId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="tvaEtalonId">Identifiant de la tva dans le dossier etalon</param>
        /// <param name="dossierEtalonId">Identifiant du dossier de l'etalon</param>
        /// <param name="domaineEtalonId">Identifiant du domaine de l'etalon</param>
        /// <param name="tailleNumeroCompteDossier">Taille du caractère general du dossier cible</param>
        /// <returns>identifiant de la tva crée</returns>
        BusinessResult<ResultatCreation> CreerTvaDepuisEtalon(Guid dossierCibleId, Guid exerciceId, Guid tvaEtalonId, Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier);

        /// <summary>
        /// Obtenir un compte sans exercice fourni
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="numeroCompte">Le numero du compte à ramener</param>
        /// <returns>Le compte recherché</returns>
        BusinessResult<Compte> ChargerCompteSansExoParNumero(Guid dossierId, string numeroCompte);

        /// <summary>Importer une liste de catégories depuis autre dossier vers un dossier cible</summary>
        /// <param name="domaineSourceId">Identifiant du domaine du dossier source</param>
        /// <param name="dossierSourceId">Identifiant du dossier source</param>
        /// <param name="dossierDestId">Identifiant du dossier destination</param>
        /// <param name="listeAjoutCategorieId">Liste d'identifiant des catégories à générer</param>
        /// <returns>liste de catégorie créé</returns>
        BusinessResult<List<Categorie>> ImporterListeCategorieDepuisAutreDossier(int domaineSourceId, Guid dossierSourceId, Guid dossierDestId, List<Guid> listeAjoutCategorieId);

        /// <summary>Charger la catégorie dans le dossier équivalent à la catégorie étalon</summary>
        /// <param name="domaineEtalonId">Identifiant du domaine de l'étalon</param>
        /// <param name="etalonId">Identifiant de l'étalon</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="idCategorieEtalon">Identifiant de la catégorie étalon</param>
        /// <returns>catégorie</returns>
        BusinessResult<Categorie> ChargerCategorieDossierEquivalentEtalon(int domaineEtalonId, Guid etalonId, Guid dossierId, Guid idCategorieEtalon);
    }
}

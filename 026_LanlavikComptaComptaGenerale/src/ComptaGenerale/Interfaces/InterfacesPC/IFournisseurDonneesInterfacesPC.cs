namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Echanges;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;

    /// <summary>
    /// Interface pour le fournisseurDonnées des interfaces PC.
    /// </summary>
    public interface IFournisseurDonneesInterfacesPC : IFournisseurDonneesEchanges
    {
        /// <summary>Récupérer l'ensemble des exercices ouverts du dossier</summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>liste d'exercices</returns>
        BusinessResult<List<Exercice>> DonnerListeExerciceOuvert(Guid dossierId);

        /// <summary>Rechercher les axes analytiques d'un exercice donné</summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>liste d'axes</returns>
        BusinessResult<List<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId);

        /// <summary>Rechercher une activité analytique en fonction de PK </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="codeActivite">code de l'activité</param>
        /// <returns>Activité analytique</returns>
        BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid axeId, CodeActivite codeActivite);

        /// <summary>Rechercher une tva rattachée au dossier par son code</summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeTVA">code TVA</param>
        /// <returns>tva</returns>
        BusinessResult<TVA> DonnerTVA(Guid dossierId, string codeTVA);

        /// <summary>
        /// Teste si un compte est dans un intervalle
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="noCompte">le no de compte</param>
        /// <param name="codeIntervalle">le code de l'intervalle</param>
        /// <returns>le résultat de la recherche</returns>
        BusinessResult<bool> EstCompteDansIntervalle(Guid dossierId, string noCompte, short codeIntervalle);

        /// <summary>
        /// Mettre en forme un numéro de compte en remplaçant les caractères spéciaux saisis (* ; +) par des #.
        /// </summary>
        /// <param name="numeroCompte">numéro de compte saisi</param>
        /// <returns> numéro de compte au bon format pour une interrogation de la base.</returns>
        string FormaterToutNumeroCompte(string numeroCompte);

        /// <summary>Rechercher s'il existe un code alpha pour un compte donné</summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="compteId">identifiant du compte</param>
        /// <param name="codeAlpha">code alphabétique</param>
        /// <returns>resultat de la recherche</returns>
        BusinessResult<bool> VerifierExistenceCodeAlpha(Guid dossierId, Guid compteId, string codeAlpha);

        /// <summary>Renseigner un code alpha pour un compte donné</summary>
        /// <param name="compteId">identifiant du compte à compléter</param>
        /// <param name="codeAlpha">code alphabétique à injecter</param>
        void CompleterDicoCompteCodeAlpha(Guid compteId, string codeAlpha);

        /// <summary>Création d'un compte dans le dossier de travail depuis un Dossier-Etalon</summary>
        /// <param name="dossierCibleId">Identifiant du dossier Cible</param>
        /// <param name="exerciceCibleId">Identifiant de l'exercice du dossier Cible</param>
        /// <param name="codeCompte">code du compte qu'il faut copier</param>
        /// <param name="dossierEtalonMaitreId">Identifiant du dossier Etalon Maitre cible si le dossier cible possède un dossier etalon maitre</param>
        /// <param name="domaineEtalonMaitreId">Identifiant du domaine du dossier etalon maitre cible si le dossier cible possède un dossier etalon maitre </param>
        /// <param name="tailleNumeroCompteDossier">Taille du caractère general du dossier cible</param>
        /// <returns>le compte créé</returns>
        BusinessResult<Compte> CreerCompteDepuisEtalon(Guid dossierCibleId, Guid exerciceCibleId, string codeCompte, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier);

        /// <summary>Charger les infos de création d'un compte depuis un étalon</summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="numeroCompte">Numéro du compte</param>
        /// <returns>Les infos de création du compte</returns>
        BusinessResult<CompteInfosEtalon> ChargerCompteInfosEtalon(Guid dossierId, string numeroCompte);

        /// <summary>Création d'une tva dans le dossier de travail depuis un Dossier-Etalon</summary>
        /// <param name="dossierCibleId">Identifiant du dossier Cible</param>
        /// <param name="exerciceId">Identifiant de l'exercice du dossier Cible</param>
        /// <param name="codeTva">Code du tva qu'il faut importer</param>
        /// <param name="dossierEtalonParDefautId">Identifiant du dossier Etalon par défaut cible si le dossier cible possède en dossier etalon par défaut </param>
        /// <param name="domaineEtalonParDefautId">Identifiant du domaine du dossier etalon par défaut cible si le dossier cible possède en dossier etalon par défaut</param>
        /// <param name="tailleNumeroCompteDossier">Taille du caractère general du dossier cible</param>
        /// <returns>Identifiant de la TVA créée</returns>
        BusinessResult<ResultatCreation> CreerTvaDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceId, string codeTva, Guid? dossierEtalonParDefautId, int? domaineEtalonParDefautId, int tailleNumeroCompteDossier);

        /// <summary>
        /// Charger la liste des rubriques de l'étalon
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Liste des rubriques de l'étalon</returns>
        BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Rubrique>> ChargerListeRubriqueEtalon(Guid dossierId);

        /// <summary>
        /// Charger la liste de catégories de l'étalon (associées aux rubriques)
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Liste des categories de l'étalon</returns>
        BusinessResult<List<ParametresGeneraux.LibellesAutomatiques.Categorie>> ChargerListeCategorieEtalon(Guid dossierId);

        /// <summary>Obtenir un favori par rapport à son lien vers un élément associé, etc.</summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="lien">Liens vers le favori</param>
        /// <param name="provenance">Provenance du favori</param>
        /// <returns>Favori</returns>
        BusinessResult<Favori> ChargerFavori(int domaineId, Guid dossierId, LienProvenanceFavori lien, ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance);
    }
}

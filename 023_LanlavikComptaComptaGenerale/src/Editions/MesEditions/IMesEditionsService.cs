namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Service permettant la gestion des personnalisations de l'éditique Mes Editions
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMesEditionsService : IServiceBase
    {
        /// <summary>
        /// Charge une personnalisation domaine pour le dossier désigné
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cible">Cible de la personnalisation</param>
        /// <param name="estDossierEtalon">Permet de savoir si le dossier est un étalon</param>
        /// <returns>Résultat du chargement de la personnalisation</returns>
        [OperationContract]
        BusinessResult<MesEditionsPersonnalisation> ChargerPersonnalisationDossier(
            Guid dossierId,
            TypePersonnalisation cible,
            bool estDossierEtalon);

        /// <summary>
        /// Permet de savoir si un dossier possède une pesonnalisation domaine
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cible">Cible de la personnalisation</param>
        /// <returns>Dossier véritablement possède une personnalisation</returns>
        [OperationContract]
        BusinessResult<bool> EstPersonnalise(
            Guid dossierId,
            TypePersonnalisation cible);

        /// <summary>
        /// Permet de savoir si un dossier possède une pesonnalisation domaine
        /// qui a le même domaine que celui passé en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cible">Cible de la personnalisation</param>
        /// <param name="domaineId">Identifiant du domaine du dossier à tester</param>
        /// <returns>Dossier véritablement possède une personnalisation dont le domaine est le même que celui passé en paramètre</returns>
        [OperationContract]
        BusinessResult<bool> EstPersonnaliseAvecDomaine(
            Guid dossierId,
            TypePersonnalisation cible,
            int domaineId);

        /// <summary>
        /// Créer une personnalisation domaine pour le dossier désigné
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cible">Cible de la personnalisation</param>
        /// <param name="reprendreEtalon">A vrai s'il faut reprendre les informations de l'étalon</param>
        /// <returns>Résultat de la création de la personnalisation domaine</returns>
        [OperationContract]
        BusinessResult CreerPersonnalisation(
            Guid dossierId,
            TypePersonnalisation cible,
            bool reprendreEtalon);

        /// <summary>
        /// Supprime une personnalisation domaine pour le dossier désigné
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cible">Cible de la personnalisation</param>
        /// <returns>Résultat de la suppression de la personnalisation domaine</returns>
        [OperationContract]
        BusinessResult SupprimerPersonnalisation(
            Guid dossierId,
            TypePersonnalisation cible);

        /// <summary>
        /// Permet de copier la personnalisation d'un dossier dans un autre dossier
        /// </summary>
        /// <param name="dossierSourceId">Inditifiant du dossier source à copier</param>
        /// <param name="sourceDomaineId">Identifiant du domaine du dossier source</param>
        /// <param name="dossierSourceEstEtalon">Permet de savoir si le dossier source est un étalon</param>
        /// <param name="dossierCourantId">Identifiant du dossier courant</param>
        /// <param name="dossierCourantEstEtalon">Permet de savoir si le dossier courant est un étalon</param>
        /// <param name="cible">Type de personnalisation à copier</param>
        /// <returns>Résultat de la copie de la personnalisation</returns>
        [OperationContract]
        BusinessResult CopierPersonnalisationDossier(
            Guid dossierSourceId,
            int sourceDomaineId,
            bool dossierSourceEstEtalon,
            Guid dossierCourantId,
            bool dossierCourantEstEtalon,
            TypePersonnalisation cible);

        /// <summary>
        /// Permet de dupliquer le pramétrage comptable
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <returns>Résultat de la duplication</returns>
        [OperationContract]
        BusinessResult DupliquerParametrageComptable(
            Guid dossierId);

        /// <summary>
        /// Permet de mettre à jour la personnalisation
        /// </summary>
        /// <param name="personnalisation">Personnalisation à mettre à jour</param>
        /// <param name="personnaliserCible">Permet de savoir si on personnalise la cible</param>
        /// <returns>Résultat de la personnalisation</returns>
        [OperationContract]
        BusinessResult MettreAJourPersonnalisation(
            MesEditionsPersonnalisation personnalisation,
            bool personnaliserCible);
    }
}

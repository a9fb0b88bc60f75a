namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Service permettant la gestion des bénéficiaires DAS2
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IBeneficiaireDAS2Service : IServiceBase
    {
        /// <summary>
        /// Méthode permettant le chargement d'un bénéficiaire DAS2	
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="compteId">Identifiant du compte du dossier</param>
        /// <param name="sontHonorairesCharges">Paramètre permettant de savoir si les honoraires doivent être chargés</param>
        /// <returns>Résultat du chargement</returns>
        [OperationContract]
        BusinessResult<BeneficiaireDAS2> ChargerBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            Guid compteId,
            bool sontHonorairesCharges = true);

        /// <summary>
        /// Méthode permettant de supprimer un bénéficiaire DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="compteId">Identifiant du compte du dossier</param>
        /// <returns>Résultat de la suppression</returns>
        [OperationContract]
        BusinessResult SupprimerBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            Guid compteId);

        /// <summary>
        /// Méthode permettant de supprimer une liste de bénéficiaires DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="listeCompteId">Liste d'identifiant des comptes du dossier</param>
        /// <returns>Résultat de la suppression de la liste</returns>
        [OperationContract]
        BusinessResult SupprimerListeBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            List<Guid> listeCompteId);

        /// <summary>
        /// Méthode permettant d'enregistrer les modifications d'un bénéficiaire DAS2
        /// </summary>
        /// <param name="beneficiaireDAS2">Objet métier</param>
        /// <returns>Résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaireDAS2);

        /// <summary>
        /// Méthode permettant la création d'un bénéficiaire DAS2 dans la base
        /// </summary>
        /// <param name="beneficiaire">Objet métier à créer</param>
        /// <returns>Résultat de la création</returns>
        [OperationContract]
        BusinessResult CreerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaire);

        /// <summary>
        /// Méthode permettant de créer en base une liste de bénéficiaire DAS2
        /// </summary>
        /// <param name="listeBeneficiaire">Liste d'objet métier à créer</param>
        /// <returns>Résultat de la création de la liste</returns>
        [OperationContract]
        BusinessResult CreerListeBeneficiaireDAS2(List<BeneficiaireDAS2> listeBeneficiaire);

        /// <summary>
        /// Méthode permettant d'initialiser un bénéficiaires DAS2 depuis le dossier d'engagements
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="compteId">Identifiant du compte du dossier d'engagement</param>
        /// <returns>Résultat de l'initialisation du bénéficiaire à modifier ou à créer</returns>
        [OperationContract]
        BusinessResult<BeneficiaireDAS2> InitialiserBeneficiaireDAS2DossierEngagement(
            Guid dossierId,
            int anneeDeclarationDAS2,
            Guid compteId);

        /// <summary>
        /// Méthode permettant de charger la liste des comptes bénéficiaires
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="intervalleCompte">Intervalle des comptes</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Résultat du chargement</returns>
        [OperationContract]
        BusinessResult<List<Compte>> ChargerListeCompteBeneficiaire(
            Guid dossierId,
            IntervalleCompte intervalleCompte,
            Guid? exerciceId);

        /// <summary>
        /// Méthode permettant de charger la liste des bénéficiaires DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="sontHonorairesCharges">Paramètre permettant de savoir si les honoraires doivent être chargés</param>
        /// <returns>Résultat du chargement</returns>
        [OperationContract]
        BusinessResult<List<BeneficiaireDAS2>> ChargerListeBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            bool sontHonorairesCharges = false);
    }
}

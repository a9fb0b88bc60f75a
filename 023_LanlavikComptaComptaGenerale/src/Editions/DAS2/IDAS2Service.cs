namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.CFGIP.General.Parametres.Tiers;

    /// <summary>
    /// Service permettant la gestion des déclarations DAS2
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDAS2Service : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger une déclaration DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année de la déclaration</param>
        /// <param name="sontBeneficiairesCharges">Paramètre permettant de savoir si les bénéficiaires doivent être charger</param>
        /// <returns>Résultat du chargement de la déclaration DAS2</returns>
        [OperationContract]
        BusinessResult<DeclarationDAS2> ChargerDeclarationDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            bool sontBeneficiairesCharges = true);

        /// <summary>
        /// Méthode permettant de charger la liste des déclarations DAS2 du dossier donné en entrée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="sontBeneficiairesCharges">Paramètre permettant de savoir si les bénéficiaires doivent être chargés</param>
        /// <returns>Résultat du chargement de la liste des déclarations DAS2</returns>
        [OperationContract]
        BusinessResult<List<DeclarationDAS2>> ChargerListeDeclarationDAS2(
            Guid dossierId,
            bool sontBeneficiairesCharges = false);

        /// <summary>
        /// Méthode permettant de créer une déclaration DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année de la déclaration</param>
        /// <returns>Résultat de la création de la déclaration DAS2</returns>
        [OperationContract]
        BusinessResult<DeclarationDAS2> CreerDeclarationDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2);

        /// <summary>
        /// Méthode permettant de recalculer la déclaration DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année de la déclaration</param>
        /// <returns>Résultat du recalcul de la déclaration DAS2</returns>
        [OperationContract]
        BusinessResult RecalculerDeclarationDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2);

        /// <summary>
        /// Méthode permettant le recalcul des montants d'un bénéficiaire DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année de la déclaration</param>
        /// <param name="compteId">Identifiant du compte du bénéficiaire DAS2</param>
        /// <param name="modeCompta">Mode de tenue de comptabilité du dossier</param>
        /// <returns>Résultat du recalcul de la déclaration du bénéficiaire</returns>
        [OperationContract]
        BusinessResult RecalculerBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            Guid compteId,
            ModeTenueComptabilite modeCompta);

        /// <summary>
        /// Méthode permettant la suppression d'un bénéficiaire DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année de la déclaration du dossier</param>
        /// <param name="compteId">Identifiant du compte du bénéficiaire DAS2</param>
        /// <returns>Résultat de la suppression du bénéficiaire DAS2</returns>
        [OperationContract]
        BusinessResult SupprimerBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            Guid compteId);

        /// <summary>
        /// Méthode permettant d'enregistrer les modifications apportées au bénéficiaire DAS2
        /// </summary>
        /// <param name="beneficiaireDAS2">Objet métier</param>
        /// <returns>Résultat de l'enregistrement des modifications apportées au bénéficiaire DAS2</returns>
        [OperationContract]
        BusinessResult EnregistrerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaireDAS2);

        /// <summary>
        /// Méthode permettant de créer le bénéficiaire dans la base de donné
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="compteId">Identifiant du compte du dossier d'engagement</param>
        /// <param name="modeCompta">Mode de tenue de compta</param>
        /// <returns>Résultat de la réinitialisation</returns>
        [OperationContract]
        BusinessResult InitialiserEtCreerBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            Guid compteId,
            ModeTenueComptabilite modeCompta);

        /// <summary>
        /// Méthode permettant d'obtenir le mode de tenue de comptabilité d'un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Résultat de l'obtention du mode de tenue de comptabilité du dossier</returns>
        [OperationContract]
        BusinessResult<ModeTenueComptabilite?> ObtenirModeTenueComptabilite(
            Guid dossierId);

        /// <summary>
        /// Méthode permettant de charger le bénéficiaire DAS2 du dossier d'engagement
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année de la déclaration</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="sontHonorairesCharges">Permet de savoir si les honoraires doivent être charger</param>
        /// <returns>Résultat du chargement</returns>
        [OperationContract]
        BusinessResult<BeneficiaireDAS2> ChargerBeneficiaireDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            Guid compteId,
            bool sontHonorairesCharges = true);

        /// <summary>
        /// Méthode permettant de transferer la déclaration DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année de la déclaration</param>
        /// <returns>Résultat du transfert DAS2</returns>
        [OperationContract]
        BusinessResult TransfererDeclarationDAS2(
                        Guid dossierId,
                        int anneeDeclarationDAS2);
    }
}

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
    /// Service permettant la gestion des déclarations DAS2
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDeclarationDAS2Service : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger une déclaration DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <returns>Résultat du chargement</returns>
        [OperationContract]
        BusinessResult<DeclarationDAS2> ChargerDeclarationDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2);

        /// <summary>
        /// Méthode permettant de charger la liste des déclarations DAS2 du dossier donné en entrée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Résultat du chargement</returns>
        [OperationContract]
        BusinessResult<List<DeclarationDAS2>> ChargerListeDeclarationDAS2(
            Guid dossierId);

        /// <summary>
        /// Méthode permettant de modifier la date de modification d'une déclaration DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="dateModificationDAS2">Date de modification de la déclaration DAS2</param>
        /// <returns>Résultat de la modification</returns>
        [OperationContract]
        BusinessResult ModifierDateModificationDeclarationDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            DateTime dateModificationDAS2);

        /// <summary>
        /// Méthode permettant de modifier la date de transfert d'une déclaration DAS2
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="anneeDeclarationDAS2">Année concernée</param>
        /// <param name="dateTransfertDAS2">Date de transfert de la déclaration DAS2</param>
        /// <returns>Résultat de la modification</returns>
        [OperationContract]
        BusinessResult ModifierDateTransfertDeclarationDAS2(
            Guid dossierId,
            int anneeDeclarationDAS2,
            DateTime dateTransfertDAS2);

        /// <summary>
        /// Méthode permettant d'ajouter une nouvelle déclaration DAS2
        /// </summary>
        /// <param name="declarationDAS2">Objet métier</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult AjouterDeclarationDAS2(DeclarationDAS2 declarationDAS2);
    }
}

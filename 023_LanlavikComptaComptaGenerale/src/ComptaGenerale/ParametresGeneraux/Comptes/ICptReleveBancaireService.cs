namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

    /// <summary>
    /// Interface du service des relevés bancaires.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICptReleveBancaireService : IServiceBase
    {
        /// <summary>
        /// Permet de charger une liste de relevé bancaire depuis un domaine Id.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier en cours de travail</param>
        /// <returns>Une liste de relevé bancaire</returns>
        [OperationContract]
        BusinessResult<List<CptReleveBancaire>> ChargerListeCompteReleveBancaire(Guid dossierId);

        /// <summary>
        /// Permet de charger une liste de relevé bancaire depuis un domaine Id ainsi qu'un compte Id.
        /// </summary>
        /// <param name="compteId">L'identifiant du compte bancaire en cours de travail</param>
        /// <param name="dossierId">L'identifiant du dossier en cours de travail</param>
        /// <returns>Une liste de relevé bancaire</returns>
        [OperationContract]
        BusinessResult<List<CptReleveBancaire>> ChargerListeCompteRBParCompte(Guid compteId, Guid dossierId);

        /// <summary>
        /// Charger un CptReleveBacaire par identifiant.
        /// </summary>
        /// <param name="identifiant">L'identifiant métier du compte bancaire</param>
        /// <param name="domaineId">Le domaine du compte bancaire</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Un BusinessResult contenant le cpt_relevé bancaire</returns>
        [OperationContract]
        BusinessResult<CptReleveBancaire> ChargerCompteRBParIdentifiant(String identifiant, Int32 domaineId, Guid dossierId);

        /// <summary>
        /// Charger un CptReleveBacaire par son identifiant interne.
        /// </summary>
        /// <param name="identifiantInterne">L'identifiant interne du compte bancaire</param>
        /// <param name="domaineId">Le domaine du compte bancaire</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Un BusinessResult contenant le cpt_relevé bancaire</returns>
        [OperationContract]
        BusinessResult<CptReleveBancaire> ChargerCompteRBParIdentifiantInterne(String identifiantInterne, Int32 domaineId, Guid dossierId);

        /// <summary>
        /// Charger un CptReleveBacaire par son identifiant technique.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="id">L'identifiant technique de la CB</param>
        /// <returns>Un BusinessResult contenant le cpt_relevé bancaire</returns>
        [OperationContract]
        BusinessResult<CptReleveBancaire> ChargerCompteRBParIdTechnique(Guid dossierId, Guid id);

        /// <summary>
        /// Vérifier s'il existe des comptes associés aux comptes bancaires
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>True s'il y a en a au moins un de lié</returns>
        [OperationContract]
        BusinessResult<Boolean> ExisteCompteLieCptReleveBancaire(Guid dossierId);

        /// <summary>
        /// Vérifier si le compte bancaire est lié à un autre compte comptable
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteBancaireId">Le compte bancaire à vérifier</param>
        /// <param name="compteId">Le compte comptable à avertir</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Boolean> EstCompteBancaireLieAutreCompteComptable(Guid dossierId, Guid compteBancaireId, Guid compteId);

        /// <summary>
        /// Vérifier si le compte comptable est lié à un autre compte bancaire
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteBancaireId">Le compte bancaire à vérifier</param>
        /// <param name="compteId">Le compte comptable à avertir</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<Boolean> EstCompteComptableLieAutreCompteBancaire(Guid dossierId, Guid compteBancaireId, Guid compteId);

        /// <summary>
        /// Enregistrer les comptes de relevés bancaires dans la base.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="listeAAjouter">Contient la liste des comptes à ajouter</param>
        /// <param name="listeAModifier">Contient la liste des comptes à mettre à jour</param>
        /// <param name="listeASupprimer">Contient la liste des identifiants de comptes à supprimer</param>
        /// <returns>Les compte bancaire ajouté avec leurs ID</returns>
        [OperationContract]
        BusinessResult EnregistrerComptesReleveBancaire(Guid dossierId,
                                            List<CptReleveBancaire> listeAAjouter,
                                            List<CptReleveBancaire> listeAModifier,
                                            List<Guid> listeASupprimer);

        /// <summary>
        /// Recupéré le compte de relevé bancaire le plus récent pour un compte bancaire donné.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="compteBancaireId">L'identifiant du compte bancaire</param>
        /// <returns>Le compte de relevé bancaire</returns>
        [OperationContract]
        BusinessResult<CptReleveBancaire> ChargerCptReleveBancaireLePlusRecent(Guid dossierId, Guid compteBancaireId);
    }
}

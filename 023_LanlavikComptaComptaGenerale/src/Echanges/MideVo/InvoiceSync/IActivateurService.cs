using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Service d'activation pour Bureau Services digitaux
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IActivateurService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant d'initialiser un dossier de signature électronique dans Invoice-Sync
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier à activer</param>
        /// <param name="siret">Numéro SIRET du dossier</param>
        /// <param name="abonnementId">Identifiant de l'abonnement du dossier</param>
        /// <param name="pdp">Identifiant du fournisseur de dématérialisation</param>
        /// <returns>Object métier contenant le rapport de traitement pour l'activation</returns>
        [OperationContract]
        BusinessResult<TreatmentReport> Initialiser(Guid dossierId, string siret, string abonnementId, string pdp);

        /// <summary>
        /// méthode permettant de désactiver un dossier de signature électronique dans Invoice-Sync
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier à désactiver</param>
        /// <param name="abonnementId">Identifiant de l'abonnement du dossier à désactiver</param>
        [OperationContract]
        BusinessResult Desactiver(Guid dossierId, string abonnementId);
    }
}

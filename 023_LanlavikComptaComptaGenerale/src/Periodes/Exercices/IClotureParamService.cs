using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Interface du service PEP IClotureParamService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IClotureParamService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Charger les paramètres de clôture pour un exercice
        /// </summary>
        /// <param name="dossierId">id du dossier en cours</param>
        /// <param name="exerciceId">id de l'exercice à charger</param>
        /// <returns>Une instance de la classe ClotureParam</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ClotureParam> ChargerClotureParam(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Charger la liste des exercices uniquement dont les paramètres de clôture sont renseignés
        /// </summary>
        /// <param name="dossierId">id du dossier en cours</param>
        /// <returns>Une liste d'exercices</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeExoIdClotureParam(System.Guid dossierId);

        /// <summary>
        /// Enregistrer les paramètres de clôture
        /// </summary>
        /// <param name="paramCloture">paramètres de clôture</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerClotureParam(ClotureParam paramCloture);

        /// <summary>
        /// Supprimer les paramètres de clôture
        /// </summary>
        /// <param name="domaineId">domaine Id</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">id de l'exercice</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerClotureParam(int domaineId, System.Guid dossierId, System.Guid exerciceId);
    }
}

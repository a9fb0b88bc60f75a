namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// service qui gère les informations relatives à un écriture de module et à son bouclage
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcriModuleService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des informations de l'écriture du module faisant partie de la liste d'entrée 
        /// </summary>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="exerciceId">Exercice du dossier</param>
        /// <param name="moduleCompta">Module compta des écritures pour qui on récupère les informations</param>
        /// <returns>Liste des informations sur l'écriture du module</returns>
        [OperationContract]
        BusinessResult<List<InfoEcritureModule>> ChargerListeInfoEcritureModule(Guid dossierId, Guid exerciceId, EnumModuleCompta moduleCompta);

        /// <summary>
        /// Charger les informations de l'écriture du module depuis le bouclage pour un type d'émetteur donné
        /// </summary>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="exerciceId">Exercice du dossier</param>
        /// <param name="emetteur">Type d'émetteur dont on cherche les informations</param>
        /// <param name="moduleCompta">Module compta à charger</param>
        /// <returns>informations sur l'écriture du module</returns>
        [OperationContract]
        BusinessResult<InfoEcritureModule> ChargerInfoEcriModule(Guid dossierId, Guid exerciceId, EnumModuleCompta moduleCompta, EnumEmetteurTransf emetteur);

        /// <summary>
        /// Enregistrer les informations d'un écriture de module dans le bouclage
        /// </summary>
        /// <param name="infoEcriModule">informations sur l'écriture d'un module</param>
        /// <returns>résultat du traitemment</returns>
        [OperationContract]
        BusinessResult EnregistrerInfoEcriModule(InfoEcritureModule infoEcriModule);

        /// <summary>
        /// Enregistrer la liste des informations d'un écriture de module dans le bouclage
        /// </summary>
        /// <param name="listeInfoEcritures">liste d'informations sur l'écriture d'un module</param>
        /// <returns>résultat du traitemment</returns>
        [OperationContract]
        BusinessResult EnregistrerListeInfoEcriModule(List<InfoEcritureModule> listeInfoEcritures);
    }
}

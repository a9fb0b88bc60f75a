namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    
    /// <summary>
    ///     Service permettant de gérer l'actualisation des conditions de révisions
    /// </summary>
    [ServiceContract]
    [StandardFaults]    
    public interface IRevisionActuConditionService : IServiceBase
    {
        /// <summary>
        /// Actualiser les conditions révisions sur la période et les cycles envoyés en paramètres
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier sélectionné</param>
        /// <param name="periodeId">Identifiant de la période sélectionnée</param>
        /// <param name="listeCycleId">Liste des cycles sélectionnés</param>
        /// <param name="codeUtilisateur">Code de l'utilisateur connecté</param>
        /// <param name="modeFonctionnementAppli">Mode de fonctionnement de l'application</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult ActualiserConditionsRevision(Guid dossierId, Guid periodeId, List<Guid> listeCycleId, string codeUtilisateur, ModeFonctionnementApplication modeFonctionnementAppli);        
    }
}

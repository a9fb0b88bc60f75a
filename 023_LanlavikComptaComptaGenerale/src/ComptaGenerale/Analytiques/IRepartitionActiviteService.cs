using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface du service WCF des répartiions des activités
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IRepartitionActiviteService : Lanlavik.ServiceModel.IServiceBase 
    {
        #region Répartition des activités
        /// <summary>
        /// Charge la liste des répartitions des activités pour un dossier et un exercice donné
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Liste des répartitions d'activités</returns>
        [OperationContract]
        BusinessResult<List<RepartitionActivite>> ChargerListeRepartitionActivite(int? domaineId,Guid dossierId, Guid exerciceId);


        /// <summary>
        /// Enregistre la liste des répartitions d'activités
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="listeRepartitionAjoutees">Liste des répartitions ajoutées</param>
        /// <param name="listeRepartitionModifiees">Liste des répartitions modifiées</param>
        /// <param name="listeRepartitionSupprimees">Liste des répartitions supprimées</param>
        /// <param name="reportN1">Dit si on enregistre la répartition sur N+1</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerListeRepartitionActivite(Guid dossierId, Guid exerciceId, List<RepartitionActivite> listeRepartitionAjoutees, List<RepartitionActivite> listeRepartitionModifiees, List<Guid> listeRepartitionSupprimees, Boolean reportN1);
        #endregion
    }
}

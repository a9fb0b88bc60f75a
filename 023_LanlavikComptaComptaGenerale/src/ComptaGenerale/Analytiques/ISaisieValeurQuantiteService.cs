using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface du service WCF des saisies de valeurs quantités
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ISaisieValeurQuantiteService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Activité quantité
        /// <summary>
        /// Enregistre la liste d'activité quantité
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="listeActiviteQuantite">Liste des activité quantité</param>
        /// <param name="reportN1">Dit si on enregistre la valeur quantité sur N+1</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<ActiviteQuantite>> EnregistrerListeValeurQuantite(Guid dossierId, Guid exerciceId, List<ActiviteQuantite> listeActiviteQuantite, Boolean reportN1);

        /// <summary>
        /// Permet de synchroniser les montantscumulés des valeur-quantité entre n et n +1 suite à une clotûre/recalcule balance
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeExercice"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SynchroniserCumulValeurQuantite(Guid dossierId, IEnumerable<Guid> listeExercice);
        #endregion
    }
}

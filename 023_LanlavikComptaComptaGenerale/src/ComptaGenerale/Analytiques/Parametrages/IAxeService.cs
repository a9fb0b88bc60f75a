using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Interface du service WCF des axes
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IAxeService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Axe
        #region ChargerAxe
        /// <summary>
        /// Méthode permettant de charger un axe analytique dans le dossier en cours
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId);
        #endregion

        #region ChargerListeAxe
        /// <summary>
        /// Méthode permettant de charger une liste d'axe analytique dans le dossier en cours
        /// </summary>
        /// <param name="domaineId">Domaine Id</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<Axe>> ChargerListeAxe(int? domaineId,Guid dossierId, Guid exerciceId);
        #endregion

        #region ChargerListeAxeEtalon
        /// <summary>
        /// Méthode permettant de charger la liste des axes analytiques du dossier étalon maître
        /// </summary>
        /// <param name="dossierEtalonId">Dossier Id</param>
        /// <param name="domaineEtalonId">Domaine id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<Axe>> ChargerListeAxeEtalon(Guid dossierEtalonId, int domaineEtalonId);
        #endregion

        #region EnregistrerAxe
        /// <summary>
        /// Méthode permettant d'enregistrer un axe analytique dans le dossier en cours
        /// </summary>
        /// <param name="axe">Axe à enregistrer</param>
        /// <param name="domaineId">Id du domaine (si null, on utilise le domaine d'identité)</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerAxe(Axe axe, int? domaineId);
        #endregion


        #region ReporterSurN1
        /// <summary>
        /// Reporte un axeAnalytique sur N+1 en créées les valeurs quantités associées aux activités
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">La période id de l'exercice</param>
        /// <param name="axeId">L'identifiant de l'axe</param>
        /// <param name="exerciceN1Id">La période id de l'exercice N+1</param>
        /// <returns>Les quantités créées en N+1</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> ReporterSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid exerciceN1Id);
        #endregion
        #endregion
    }
}

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface service layer Immo-Ligne Stock
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IRepartitionAnalytiqueImmoStockService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Méthode Public

        #region Charger

        /// <summary>
        /// Charger la liste repartition analytiqueImmo
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="provenance"></param>
        /// <param name="compte"> dans Immo est le coMptCpt</param>
        /// <param name="nrImmo"> dans Immo est le numeroimo</param>
        /// <param name="nrImmo2"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<LigneAffectationAnaImmoStock>> ChargerRepartitionAnalytiqueImmo(Guid dossierId, Guid exerciceId, ProvenanceRepartitionImmo provenance, string compte, int nrImmo, string nrImmo2);

        /// <summary>
        /// Charger la liste repartition analytique Stock
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="axeId"></param>
        /// <param name="codeLigne"></param>
        /// <param name="classe"></param>
        /// <param name="categorie"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<LigneAffectationAnaLigneStock>> ChargerRepartitionAnalytiqueStock(Guid dossierId, Guid exerciceId, Guid axeId, int codeLigne, string classe, string categorie);
        #endregion

        /// <summary>
        /// Création des objets Mouvements stocks appro provoqué par la mise à jour d'une liste de fusion (Service appelé par : PointageGLStockService)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="listeAffectationLigneStock"></param>
        /// <param name="paramStocksApproGL"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult GererRepartAnaPourTransfertVersModuleStock(Guid dossierId, Guid exerciceId, List<LigneAffectationAnaLigneStock> listeAffectationLigneStock, ParamStocksApproGL paramStocksApproGL);
        #endregion
    }

}

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    /// <summary>
    /// WCF contract that loads supply stock movements for the dossier. Only the movements whose ids
    /// are listed are returned, so an empty id list gives nothing to return.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMouvementStockApproService :IServiceBase
    {
        /// <summary>
        /// Permet de charger la liste de mouvement stocks approvisionnement appel par les api reporting (génération Grid)
        /// </summary>
        /// <param name="dossierId">Dossier id concerné</param>
        /// <param name="listeMouvementId">Liste des identifiants de mouvements à répercuter</param>
        /// <returns>Retourne la liste des mouvements</returns>
        [OperationContract()]
        BusinessResult<List<MouvementStockAppro>> ChargerListeMouvementStockAppro(Guid dossierId,List<Guid> listeMouvementId);
    }
}

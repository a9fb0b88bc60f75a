using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    /// <summary>
    /// Service de gestion des mouvements de factures
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMouvementFactureService : IServiceBase
    {
        /// <summary>
        /// Charge la liste des mouvements d'une avance depuis son numéro d'avance
        /// peux renvoyer null si le numéro d'avance n'existe pas en base
        /// </summary>
        /// <param name="numeroAvance"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<MouvementFacture>> LireListeMouvementsAvance(int numeroAvance);

        /// <summary>
        /// Charge la liste des mouvements d'une facture depuis son numéro de doc
        /// </summary>
        /// <param name="numeroDocument"></param>
        /// <param name="codeSociete"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<MouvementFacture>> LireListeMouvementsDuDocument(string numeroDocument, string codeSociete);
    }
}

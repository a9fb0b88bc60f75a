using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Contrat du service des comptes de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteServiceV1 : IServiceBase
    {
        /// <summary>
        /// Indique si la gestion commerciale autorise la suppression du compte.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> AutoriserSuppressionCompte(ExternalContextV1 context, Guid entrepriseId, string compte);

        /// <summary>
        /// Comptes de la liste dont la gestion commerciale autorise la suppression.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<string>> AutoriserSuppressionListeComptes(ExternalContextV1 context, Guid entrepriseId, List<string> comptes);
    }
}

/*
 * Declares the IDomaineService WCF contract with two request-reply operations, both answering with
 * a BusinessResult.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
    [StandardFaults]
    [ServiceContract]
    public interface IDomaineService : IServiceBase
    {
        [OperationContract]
        BusinessResult CreerDomaine(InfosDomaine infosDomaine, Guid rapportId);

        /// <summary>
        /// Takes no arguments, so the service alone decides which InfosDomaine to return.
        /// </summary>
        [OperationContract]
        BusinessResult<InfosDomaine> ObtenirInfosDomaine();
    }
}

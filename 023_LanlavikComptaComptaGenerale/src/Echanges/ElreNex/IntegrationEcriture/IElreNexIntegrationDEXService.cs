/*
 * Declares two WCF contracts: IElreNexIntegrationDEXService answers one request-reply call with a
 * BusinessResult, while IElreNexManagerService only accepts a one-way call.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.IntegrationEcriture
{
    [StandardFaults]
    [ServiceContract]
    public interface IElreNexIntegrationDEXService : IServiceBase
    {
        [OperationContract]
        BusinessResult<ElreNexRetourIntegrationDEX> IntegrerFichierDEX(Guid idTraitementTransaction, Dossier dossier, string cheminFichierDex);
    }

	[StandardFaults]
	[ServiceContract]
	public interface IElreNexManagerService : IServiceBase
	{
	    /// <summary>
	    /// Being one-way, Actualiser returns void and the caller gets no confirmation that it
	    /// succeeded.
	    /// </summary>
	    [OperationContract(IsOneWay = true)]
	    void Actualiser(bool estDownloadEnable, AuthenticationResult authenticateResult);
	}
}

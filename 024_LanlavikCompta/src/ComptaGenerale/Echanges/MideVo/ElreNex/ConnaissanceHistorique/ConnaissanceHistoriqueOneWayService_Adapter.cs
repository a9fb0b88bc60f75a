/*
 * Implements the WCF-shaped one-way contract for sending historical knowledge. Its single void
 * operation is forwarded to an inner IConnaissanceHistoriqueOneWayService held by the stub base,
 * with BeforeCall and AfterCall around it and retries decided by OnExceptionCall.
 */
using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
/// <summary>
/// Générateur de bouchon pour le service 'classe de service'.
/// </summary>
public class ConnaissanceHistoriqueOneWayService_Adapter : StandardServiceStubBase<IConnaissanceHistoriqueOneWayService>, IConnaissanceHistoriqueOneWayServiceDynamic_ForWCF
{
	public virtual void EnvoyerConnaissanceHistoriqueVersElreNex(int domaineId, Guid oneWayProcessId, ElreNexPublicationParamConnaissanceHistorique elreNexPublicationParam)
	{
		BeforeCall("EnvoyerConnaissanceHistoriqueVersElreNex");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					// Each retry passes the same oneWayProcessId, so all attempts carry one
					// process identifier. Nothing is returned, so success shows only as the
					// absence of an exception.
					InnerInterface.EnvoyerConnaissanceHistoriqueVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
					return;
				}
				catch (Exception exception)
				{
					if (OnExceptionCall(exception, retries))
					{
						retries++;
						continue;
					}

					throw;
				}
			}
		}
		finally
		{
			AfterCall("EnvoyerConnaissanceHistoriqueVersElreNex");
		}
	}
}


}

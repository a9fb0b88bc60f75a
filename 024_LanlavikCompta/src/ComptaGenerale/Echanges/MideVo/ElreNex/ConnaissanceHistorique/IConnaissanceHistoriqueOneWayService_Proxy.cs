/*
 * Sends historical knowledge through a single-channel proxy. It packs the domain id, the one-way
 * process id and the publication parameters as typed call parameters, then invokes the void
 * operation by name on IConnaissanceHistoriqueOneWayService, with BeforeCall, AfterCall and
 * OnExceptionCall around it as in the other proxies.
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
public class IConnaissanceHistoriqueOneWayService_Proxy : SingleChannelProxyBase, IConnaissanceHistoriqueOneWayService
{

	public IConnaissanceHistoriqueOneWayService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
	: base(caller, serviceProvider, clientContext)
	{}
	
/// <summary>
/// <para>Reprise sur tentative ajoutée - 05/07/2012</para>
/// </summary>
	public virtual void EnvoyerConnaissanceHistoriqueVersElreNex(int domaineId, Guid oneWayProcessId, ElreNexPublicationParamConnaissanceHistorique elreNexPublicationParam)
	{
		// The parameters are tagged with their declared types (int, Guid and the parameter class).
		// They are built once, so every attempt sends the same process id.
		var param0 = new SingleChannelCallParameter(domaineId, typeof(int));
		var param1 = new SingleChannelCallParameter(oneWayProcessId, typeof(Guid));
		var param2 = new SingleChannelCallParameter(elreNexPublicationParam, typeof(ElreNexPublicationParamConnaissanceHistorique));

		BeforeCall("EnvoyerConnaissanceHistoriqueVersElreNex");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					// Any return value from CallMethod is ignored because the operation is void.
					// Only an exception tells the caller that the call failed.
					CallMethod(typeof(IConnaissanceHistoriqueOneWayService), "EnvoyerConnaissanceHistoriqueVersElreNex", 
								param0, param1, param2);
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

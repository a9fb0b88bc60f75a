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
/// <para>Classe d'adaptation de l'interface IConnaissanceHistoriqueOneWayService pour rendre la signature des
/// opérations compatibles avec WCF.
/// </para>
/// <para>On ne peut pas utiliser les types génériques. Cette classe doit être
/// considérée comme quasi automatiquement générée.
/// </para>
/// </summary>
public class ConnaissanceHistoriqueOneWayServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IConnaissanceHistoriqueOneWayServiceDynamic_ForWCF>, IConnaissanceHistoriqueOneWayService
{
	/// <summary>
	/// Forwards IConnaissanceHistoriqueOneWayService calls to the
	/// IConnaissanceHistoriqueOneWayServiceDynamic_ForWCF contract.
	/// </summary>
	public ConnaissanceHistoriqueOneWayServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
/// <summary>
/// <para>Reprise sur tentative ajoutée - 05/07/2012</para>
/// </summary>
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
					// The operation returns nothing, so reaching return only means that no
					// exception came back from InnerInterface.
					InnerInterface.EnvoyerConnaissanceHistoriqueVersElreNex(domaineId, oneWayProcessId, elreNexPublicationParam);
					return;
				}
				catch (Exception exception)
				{
					// A retry resends the same oneWayProcessId, so every attempt of one call
					// carries the same identifier.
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

/*
 * Exposes IMenuAdministrationService by forwarding each of its three menu operations to the
 * IMenuAdministrationServiceDynamic_ForWCF instance that ServiceProxyBase makes available as
 * InnerInterface. Each forward is wrapped in BeforeCall and AfterCall with the operation name. It
 * is retried for as long as OnExceptionCall returns true for the exception and the attempt count.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// The generic argument fixes the type of InnerInterface, so each method here calls the member
	/// with the same name and signature on that interface.
	/// </summary>
	public class MenuAdministrationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMenuAdministrationServiceDynamic_ForWCF>, IMenuAdministrationService, IServiceBase
	{
		/// <summary>
		/// The endpoint configuration name and configuration file go unchanged to ServiceProxyBase,
		/// along with the context and provider; nothing else is set here.
		/// </summary>
		public MenuAdministrationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		public virtual BusinessResult EnregistrerParametrageMenu(Guid menuId, List<ParamArbre> listeContenuMenuAjout, List<ParamArbre> listeContenuMenuModif, List<ParamArbre> listeContenuMenuSuppression, Guid perimetreVersionId)
		{
			BeforeCall("EnregistrerParametrageMenu");
			int num = 0;
			BusinessResult result;
			try
			{
				while (true)
				{
					try
					{
						// Arguments pass through as they are, including the three ParamArbre
						// lists, and a repeat attempt resends the same list instances.
						result = base.InnerInterface.EnregistrerParametrageMenu(menuId, listeContenuMenuAjout, listeContenuMenuModif, listeContenuMenuSuppression, perimetreVersionId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerParametrageMenu");
			}
			return result;
		}
		public virtual BusinessResult<List<ParamMenu>> ObtenirListeParamMenu()
		{
			BeforeCall("ObtenirListeParamMenu");
			int num = 0;
			BusinessResult<List<ParamMenu>> result;
			try
			{
				while (true)
				{
					try
					{
						// Takes no arguments, so every retry repeats an identical call.
						result = base.InnerInterface.ObtenirListeParamMenu();
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeParamMenu");
			}
			return result;
		}
		public virtual BusinessResult<ParamMenu> ObtenirParametrageMenu(Guid menuId, List<VuePerimetre> listePerimetre, Guid perimetreVersionId, Guid? versionId)
		{
			BeforeCall("ObtenirParametrageMenu");
			int num = 0;
			BusinessResult<ParamMenu> result;
			try
			{
				while (true)
				{
					try
					{
						// versionId may be null and is forwarded without substitution.
						result = base.InnerInterface.ObtenirParametrageMenu(menuId, listePerimetre, perimetreVersionId, versionId);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, num))
						{
							num++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirParametrageMenu");
			}
			return result;
		}
	}
}

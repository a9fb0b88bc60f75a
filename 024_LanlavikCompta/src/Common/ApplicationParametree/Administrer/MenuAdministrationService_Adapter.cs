/*
 * Forwards the three menu operations in the direction opposite to
 * MenuAdministrationServiceDynamic_ForWCF_Adapter. It implements
 * IMenuAdministrationServiceDynamic_ForWCF and calls the IMenuAdministrationService that
 * StandardServiceStubBase holds as InnerInterface. Each call follows the same sequence:
 * BeforeCall, retries through OnExceptionCall, then AfterCall in a finally.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Declares no constructor, so the implicit parameterless one runs and calls the base class's
	/// parameterless constructor.
	/// </summary>
	public class MenuAdministrationService_Adapter : StandardServiceStubBase<IMenuAdministrationService>, IMenuAdministrationServiceDynamic_ForWCF
	{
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
						// An exception from the inner service reaches OnExceptionCall with the
						// attempt count, and a true answer calls the inner method again with the
						// same arguments.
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
				// Runs once per method call, after the last attempt, whether that attempt
				// succeeded or was rethrown.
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
						// The VuePerimetre list and the nullable versionId pass through unchanged.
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

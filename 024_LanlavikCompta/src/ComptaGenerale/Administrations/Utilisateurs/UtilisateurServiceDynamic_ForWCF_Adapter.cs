/*
 * Implements IUtilisateurService by calling the same-named method of
 * IUtilisateurServiceDynamic_ForWCF through InnerInterface from ServiceProxyBase. Arguments and
 * results pass straight through. The endpoint configuration name and configuration file given to
 * the constructor go to the base class, together with the client context and service provider.
 * Each method keeps the BeforeCall, retry loop and AfterCall shape of the proxies. Because the
 * target is a typed interface call, a renamed or retyped member fails to compile instead of
 * failing at run time.
 */
#region User namespaces
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
	public class UtilisateurServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IUtilisateurServiceDynamic_ForWCF>, IUtilisateurService
	{
		#region UtilisateurServiceDynamic_ForWCF_Adapter
		public UtilisateurServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#endregion

		#region SupprimerPreferencesUtilisateur
		public virtual BusinessResult SupprimerPreferencesUtilisateur(Guid identifiantUtilisateur)
		{
			BeforeCall("SupprimerPreferencesUtilisateur");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// InnerInterface is read again on every attempt, so a retry uses whatever
						// the base class returns at that moment.
						return InnerInterface.SupprimerPreferencesUtilisateur(identifiantUtilisateur);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
							++retryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerPreferencesUtilisateur");
			}
		}
		#endregion

		#region DonnerCodeUtilisateurCourant
		public virtual BusinessResult<String> DonnerCodeUtilisateurCourant(String utilisateur)
		{
			BeforeCall("DonnerCodeUtilisateurCourant");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The string argument, null included, is passed on unchecked.
						return InnerInterface.DonnerCodeUtilisateurCourant(utilisateur);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
							++retryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DonnerCodeUtilisateurCourant");
			}
		}
		#endregion

		#region SupprimerLiensComptaUtilisateur

		public virtual BusinessResult SupprimerLiensComptaUtilisateur(Guid id)
		{
			BeforeCall("SupprimerLiensComptaUtilisateur");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.SupprimerLiensComptaUtilisateur(id);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
							++retryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerLiensComptaUtilisateur");
			}
		}
		#endregion

		#region SupprimerLiensComptaUtilisateurs

		public virtual BusinessResult SupprimerLiensComptaUtilisateurs(List<Guid> listeId)
		{
			BeforeCall("SupprimerLiensComptaUtilisateurs");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// An empty or null listeId is passed on unchanged.
						return InnerInterface.SupprimerLiensComptaUtilisateurs(listeId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
							++retryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerLiensComptaUtilisateurs");
			}
		}
		#endregion
	}
}

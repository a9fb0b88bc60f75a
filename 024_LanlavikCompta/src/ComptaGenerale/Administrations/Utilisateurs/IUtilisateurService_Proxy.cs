/*
 * Exposes the operations of IUtilisateurService through SingleChannelProxyBase, the same way as
 * IUtilisateurCollaboratifService_Proxy. Each method wraps its arguments in
 * SingleChannelCallParameter objects, calls CallMethod with typeof(IUtilisateurService) and the
 * method name, and casts the result. BeforeCall and AfterCall bracket every call. OnExceptionCall,
 * given the exception and the number of retries so far, decides whether the loop tries again or
 * the exception is rethrown.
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
	public class IUtilisateurService_Proxy : SingleChannelProxyBase, IUtilisateurService
	{
		#region IUtilisateurService_Proxy
		public IUtilisateurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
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
						SingleChannelCallParameter identifiantUtilisateurParameter = new SingleChannelCallParameter(identifiantUtilisateur, typeof(Guid), default(SingleChannelCallParameterModifier));
						// A deletion request: a retry allowed by OnExceptionCall sends the same
						// request again for the same identifiantUtilisateur.
						return (BusinessResult)CallMethod(typeof(IUtilisateurService), "SupprimerPreferencesUtilisateur", new SingleChannelCallParameter[]
						{
							identifiantUtilisateurParameter
						});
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
						// utilisateur is a string and may be null. The explicit typeof(String)
						// keeps the parameter type known in that case, and this proxy does not
						// reject it.
						SingleChannelCallParameter utilisateurParameter = new SingleChannelCallParameter(utilisateur, typeof(String), default(SingleChannelCallParameterModifier));
						return (BusinessResult<String>)CallMethod(typeof(IUtilisateurService), "DonnerCodeUtilisateurCourant", new SingleChannelCallParameter[]
						{
							utilisateurParameter
						});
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
						SingleChannelCallParameter idParameter = new SingleChannelCallParameter(id, typeof(Guid), default(SingleChannelCallParameterModifier));
						// Handles a single Guid; SupprimerLiensComptaUtilisateurs below takes many
						// in one call.
						return (BusinessResult)CallMethod(typeof(IUtilisateurService), "SupprimerLiensComptaUtilisateur", new SingleChannelCallParameter[]
						{
							idParameter
						});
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
						// The whole list goes in one parameter and one CallMethod call. An empty
						// or null list is passed on as is.
						SingleChannelCallParameter listeIdParameter = new SingleChannelCallParameter(listeId, typeof(List<Guid>), default(SingleChannelCallParameterModifier));
						return (BusinessResult)CallMethod(typeof(IUtilisateurService), "SupprimerLiensComptaUtilisateurs", new SingleChannelCallParameter[]
						{
							listeIdParameter
						});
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
				// Runs once per call to SupprimerLiensComptaUtilisateurs, whatever the number of
				// attempts or their outcome.
				AfterCall("SupprimerLiensComptaUtilisateurs");
			}
		}
		#endregion
	}
}

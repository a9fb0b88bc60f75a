/*
 * Does the reverse of UtilisateurServiceDynamic_ForWCF_Adapter. It implements
 * IUtilisateurServiceDynamic_ForWCF and hands each call to the same-named method of an
 * IUtilisateurService reached through InnerInterface from StandardServiceStubBase. Arguments and
 * results pass through unchanged. Each call is wrapped in BeforeCall, the OnExceptionCall retry
 * loop, and AfterCall in a finally block.
 */
#region User namespaces
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    public class UtilisateurService_Adapter : StandardServiceStubBase<IUtilisateurService>, IUtilisateurServiceDynamic_ForWCF
	{
		#region UtilisateurService_Adapter
		/// <summary>
		/// Takes no arguments and sets nothing, so the object behind InnerInterface comes from the
		/// base class.
		/// </summary>
		public UtilisateurService_Adapter()
		{
		}
		#endregion

		#region Methods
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
						// Any exception from the inner service reaches OnExceptionCall with the
						// current retryCount before it is either retried or rethrown.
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
		/// <summary>
		/// Written with lowercase string, which is the same type as String elsewhere, so the
		/// signature still matches the interface.
		/// </summary>
		public virtual BusinessResult<string> DonnerCodeUtilisateurCourant(string utilisateur)
		{
			BeforeCall("DonnerCodeUtilisateurCourant");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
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
						// An empty or null listeId is forwarded untouched; any retry sends the
						// same list again.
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
		#endregion
    }
}

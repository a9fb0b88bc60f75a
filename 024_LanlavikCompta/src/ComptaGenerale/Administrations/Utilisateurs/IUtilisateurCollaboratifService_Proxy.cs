/*
 * Exposes the collaborative-user operations of IUtilisateurCollaboratifService through
 * SingleChannelProxyBase. Each method wraps its arguments in SingleChannelCallParameter objects
 * and names its target by typeof(IUtilisateurCollaboratifService) plus a method-name string. It
 * passes both to CallMethod and casts the returned object to the declared result type. Every
 * method has the same shape: BeforeCall once, then a loop that retries for as long as
 * OnExceptionCall agrees, then AfterCall in a finally block. The only state involved is what the
 * base class keeps from the caller, service provider and client context handed to the constructor.
 */
#region User namespaces
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Administrations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
	/// <summary>
	/// Each remote operation is picked by a string rather than a member reference, so the compiler
	/// does not check that each name string still matches a member of
	/// IUtilisateurCollaboratifService. The methods are virtual, so a subclass can wrap any single
	/// call.
	/// </summary>
	public class IUtilisateurCollaboratifService_Proxy : SingleChannelProxyBase, IUtilisateurCollaboratifService
	{
		#region IUtilisateurCollaboratifService_Proxy
		/// <summary>
		/// Only forwards its three arguments to SingleChannelProxyBase; this class declares no
		/// fields of its own.
		/// </summary>
		public IUtilisateurCollaboratifService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		#endregion

		#region EstUtilisateurCollaborateurInterne
		public virtual BusinessResult<Boolean> EstUtilisateurCollaborateurInterne(Guid utilisateurId)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
			// call. Once past it, AfterCall runs exactly once, however many attempts follow.
			BeforeCall("EstUtilisateurCollaborateurInterne");

			try
			{
				// Counts failures already accepted for retry: the first failure reaches
				// OnExceptionCall with 0, the next with 1. Example: two failures then a success
				// give calls with 0 and 1, and the third attempt returns.
				int retryCount = 0;
				// The loop has no cap of its own. It ends only through the return or the rethrow,
				// so any limit on attempts lies in OnExceptionCall.
				while (true)
				{
					try
					{
						// Built inside the retry loop, so each attempt gets a new
						// SingleChannelCallParameter around the same Guid.
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(Guid), default(SingleChannelCallParameterModifier));
						// The cast is inside the try as well. A result of the wrong type raises
						// InvalidCastException, which goes through the same OnExceptionCall
						// decision as any failure of CallMethod.
						return (BusinessResult<Boolean>)CallMethod(typeof(IUtilisateurCollaboratifService), "EstUtilisateurCollaborateurInterne", new SingleChannelCallParameter[]
						{
							utilisateurIdParameter
						});
					}
					catch (Exception e)
					{
						// throw; rather than throw e keeps the original stack trace when
						// OnExceptionCall declines. The finally block still runs AfterCall before
						// the exception leaves the method.
						if (OnExceptionCall(e, retryCount))
							++retryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				// The same string is given to BeforeCall, CallMethod and AfterCall, so renaming
				// the operation means changing all three.
				AfterCall("EstUtilisateurCollaborateurInterne");
			}
		}
		#endregion

		#region ChargerHistoriqueConnexionCollaboratif
		/// <summary>
		/// Both dates are passed on exactly as received. This proxy does not check that dateDebut
		/// precedes dateFin and does not convert time zones.
		/// </summary>
		public virtual BusinessResult<IList<HistoriqueConnexion>> ChargerHistoriqueConnexionCollaboratif(Int32 domaineId, Guid utilisateurId, DateTime dateDebut, DateTime dateFin)
		{
			BeforeCall("ChargerHistoriqueConnexionCollaboratif");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter domaineIdParameter = new SingleChannelCallParameter(domaineId, typeof(Int32), default(SingleChannelCallParameterModifier));
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(Guid), default(SingleChannelCallParameterModifier));
						SingleChannelCallParameter dateDebutParameter = new SingleChannelCallParameter(dateDebut, typeof(DateTime), default(SingleChannelCallParameterModifier));
						SingleChannelCallParameter dateFinParameter = new SingleChannelCallParameter(dateFin, typeof(DateTime), default(SingleChannelCallParameterModifier));
						// The array order, domaineId, utilisateurId, dateDebut, dateFin, follows
						// the method signature; reordering it changes which value goes to which
						// position.
						return (BusinessResult<IList<HistoriqueConnexion>>)CallMethod(typeof(IUtilisateurCollaboratifService), "ChargerHistoriqueConnexionCollaboratif", new SingleChannelCallParameter[]
						{
							domaineIdParameter,
							utilisateurIdParameter,
							dateDebutParameter,
							dateFinParameter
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
				AfterCall("ChargerHistoriqueConnexionCollaboratif");
			}
		}
		#endregion

		#region DonnerListeFonctionnalitesLiesAuRole
		public virtual BusinessResult<List<Fonctionnalite>> DonnerListeFonctionnalitesLiesAuRole(Guid utilisateurId, ModeFonctionnementApplication modeFonctionnementApplication)
		{
			BeforeCall("DonnerListeFonctionnalitesLiesAuRole");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(Guid), default(SingleChannelCallParameterModifier));
						// The declared type is the enum ModeFonctionnementApplication itself, not
						// its underlying integer type.
						SingleChannelCallParameter modeFonctionnementApplicationParameter = new SingleChannelCallParameter(modeFonctionnementApplication, typeof(ModeFonctionnementApplication), default(SingleChannelCallParameterModifier));
						return (BusinessResult<List<Fonctionnalite>>)CallMethod(typeof(IUtilisateurCollaboratifService), "DonnerListeFonctionnalitesLiesAuRole", new SingleChannelCallParameter[]
						{
							utilisateurIdParameter,
							modeFonctionnementApplicationParameter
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
				AfterCall("DonnerListeFonctionnalitesLiesAuRole");
			}
		}
		#endregion

		#region DonnerListeFonctionnalitesSurchargeUtilisateur
		/// <summary>
		/// Same single-Guid shape as EstUtilisateurCollaborateurInterne; only the name string and
		/// the cast to BusinessResult&lt;List&lt;Fonctionnalite&gt;&gt; differ.
		/// </summary>
		public virtual BusinessResult<List<Fonctionnalite>> DonnerListeFonctionnalitesSurchargeUtilisateur(Guid utilisateurId)
		{
			BeforeCall("DonnerListeFonctionnalitesSurchargeUtilisateur");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(Guid), default(SingleChannelCallParameterModifier));
						return (BusinessResult<List<Fonctionnalite>>)CallMethod(typeof(IUtilisateurCollaboratifService), "DonnerListeFonctionnalitesSurchargeUtilisateur", new SingleChannelCallParameter[]
						{
							utilisateurIdParameter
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
				AfterCall("DonnerListeFonctionnalitesSurchargeUtilisateur");
			}
		}
		#endregion

		#region EnregistrerSurchargeDroitsUtilisateur
		public virtual BusinessResult EnregistrerSurchargeDroitsUtilisateur(Guid idUtilisateur, List<Fonctionnalite> fonctionnalitesUtilisateurAAjouter, List<Fonctionnalite> fonctionnalitesUtilisateurASupprimer)
		{
			BeforeCall("EnregistrerSurchargeDroitsUtilisateur");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter idUtilisateurParameter = new SingleChannelCallParameter(idUtilisateur, typeof(Guid), default(SingleChannelCallParameterModifier));
						// Both lists go out as given. The explicit typeof(List<Fonctionnalite>)
						// keeps the parameter type known even when a list is null. Nothing here
						// checks whether one Fonctionnalite appears in both lists.
						SingleChannelCallParameter fonctionnalitesUtilisateurAAjouterParameter = new SingleChannelCallParameter(fonctionnalitesUtilisateurAAjouter, typeof(List<Fonctionnalite>), default(SingleChannelCallParameterModifier));
						SingleChannelCallParameter fonctionnalitesUtilisateurASupprimerParameter = new SingleChannelCallParameter(fonctionnalitesUtilisateurASupprimer, typeof(List<Fonctionnalite>), default(SingleChannelCallParameterModifier));
						// This call writes data, so a retry accepted by OnExceptionCall sends the
						// same additions and removals again.
						return (BusinessResult)CallMethod(typeof(IUtilisateurCollaboratifService), "EnregistrerSurchargeDroitsUtilisateur", new SingleChannelCallParameter[]
						{
							idUtilisateurParameter,
							fonctionnalitesUtilisateurAAjouterParameter,
							fonctionnalitesUtilisateurASupprimerParameter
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
				AfterCall("EnregistrerSurchargeDroitsUtilisateur");
			}
		}
		#endregion

		#region MettreAJourUtilisateurCollaboratif
		/// <summary>
		/// The whole UtilisateurCollaboratif object is sent as a single parameter, with no
		/// validation in this proxy.
		/// </summary>
		public virtual BusinessResult MettreAJourUtilisateurCollaboratif(UtilisateurCollaboratif utilisateur)
		{
			BeforeCall("MettreAJourUtilisateurCollaboratif");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter utilisateurParameter = new SingleChannelCallParameter(utilisateur, typeof(UtilisateurCollaboratif), default(SingleChannelCallParameterModifier));
						// Like EnregistrerSurchargeDroitsUtilisateur, any retry here repeats the
						// same update request.
						return (BusinessResult)CallMethod(typeof(IUtilisateurCollaboratifService), "MettreAJourUtilisateurCollaboratif", new SingleChannelCallParameter[]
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
				AfterCall("MettreAJourUtilisateurCollaboratif");
			}
		}
		#endregion

		#region ChargerListeUtilisateursCollaboratifLieesAuDossier
		public virtual BusinessResult<List<UtilisateurCollaboratif>> ChargerListeUtilisateursCollaboratifLieesAuDossier(Guid dossierId)
		{
			BeforeCall("ChargerListeUtilisateursCollaboratifLieesAuDossier");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// dossierId is the only criterion sent; the result type is
						// BusinessResult<List<UtilisateurCollaboratif>>.
						SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), default(SingleChannelCallParameterModifier));
						return (BusinessResult<List<UtilisateurCollaboratif>>)CallMethod(typeof(IUtilisateurCollaboratifService), "ChargerListeUtilisateursCollaboratifLieesAuDossier", new SingleChannelCallParameter[]
						{
							dossierIdParameter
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
				AfterCall("ChargerListeUtilisateursCollaboratifLieesAuDossier");
			}
		}
		#endregion

		#region ChargerUtilisateurCollaboratif
		public virtual BusinessResult<UtilisateurCollaboratif> ChargerUtilisateurCollaboratif(Guid utilisateurId)
		{
			BeforeCall("ChargerUtilisateurCollaboratif");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(Guid), default(SingleChannelCallParameterModifier));
						return (BusinessResult<UtilisateurCollaboratif>)CallMethod(typeof(IUtilisateurCollaboratifService), "ChargerUtilisateurCollaboratif", new SingleChannelCallParameter[]
						{
							utilisateurIdParameter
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
				AfterCall("ChargerUtilisateurCollaboratif");
			}
		}
		#endregion

		#region ChargerListeEntrepriseUtilisateur
		/// <summary>
		/// Takes only the user Guid. ChargerListeEntrepriseUtilisateurFiltre returns the same
		/// result type but takes its criteria as one object.
		/// </summary>
		public virtual BusinessResult<List<ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateur(Guid utilisateurId)
		{
			BeforeCall("ChargerListeEntrepriseUtilisateur");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(Guid), default(SingleChannelCallParameterModifier));
						return (BusinessResult<List<ClientCollaboratifV1>>)CallMethod(typeof(IUtilisateurCollaboratifService), "ChargerListeEntrepriseUtilisateur", new SingleChannelCallParameter[]
						{
							utilisateurIdParameter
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
				AfterCall("ChargerListeEntrepriseUtilisateur");
			}
		}
		#endregion

		#region ChargerListeEntrepriseUtilisateurFiltre
		public virtual BusinessResult<List<ClientCollaboratifV1>> ChargerListeEntrepriseUtilisateurFiltre(ParamListeEntreprise paramListeEntreprise)
		{
			BeforeCall("ChargerListeEntrepriseUtilisateurFiltre");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// All the criteria travel inside one ParamListeEntreprise. Adding a
						// criterion changes that type, not this signature.
						SingleChannelCallParameter paramListeEntrepriseParameter = new SingleChannelCallParameter(paramListeEntreprise, typeof(ParamListeEntreprise), default(SingleChannelCallParameterModifier));
						return (BusinessResult<List<ClientCollaboratifV1>>)CallMethod(typeof(IUtilisateurCollaboratifService), "ChargerListeEntrepriseUtilisateurFiltre", new SingleChannelCallParameter[]
						{
							paramListeEntrepriseParameter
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
				AfterCall("ChargerListeEntrepriseUtilisateurFiltre");
			}
		}
		#endregion

		#region EstUtilisateurLieAuDossier
		public virtual BusinessResult<Boolean> EstUtilisateurLieAuDossier(Guid utilisateurId, Guid entrepriseId)
		{
			BeforeCall("EstUtilisateurLieAuDossier");

			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter utilisateurIdParameter = new SingleChannelCallParameter(utilisateurId, typeof(Guid), default(SingleChannelCallParameterModifier));
						SingleChannelCallParameter entrepriseIdParameter = new SingleChannelCallParameter(entrepriseId, typeof(Guid), default(SingleChannelCallParameterModifier));
						// utilisateurId goes first and entrepriseId second, matching the signature
						// order.
						return (BusinessResult<Boolean>)CallMethod(typeof(IUtilisateurCollaboratifService), "EstUtilisateurLieAuDossier", new SingleChannelCallParameter[]
						{
							utilisateurIdParameter,
							entrepriseIdParameter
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
				AfterCall("EstUtilisateurLieAuDossier");
			}
		}
		#endregion
	}
}

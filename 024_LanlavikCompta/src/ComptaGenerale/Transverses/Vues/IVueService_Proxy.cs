/*
 * Sends each IVueService operation through the CallMethod of SingleChannelProxyBase. The target is
 * named by the interface type and the operation name as a string, and the returned object is cast
 * to the BusinessResult type the interface declares. Every method follows one template:
 * BeforeCall, then a loop that packs the arguments into SingleChannelCallParameter objects and
 * calls CallMethod, then AfterCall in a finally block. A failed attempt goes to OnExceptionCall
 * with the count of earlier failures, and its answer alone decides between another attempt and
 * rethrowing. The caller, service provider and client context given to the constructor go straight
 * to the base class, which holds whatever state the calls share.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

///
/// Ce code a été généré automatiquement.
/// Toutes les modifications seront perdues si le code est de nouveau généré.
///
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
	///
	/// Cette classe est un proxy (un bouchon) vers le service IVueService.
	/// Il invoque directement les méthodes situées sur le service sans passer par la couche de communication WCF.
	///
	public class IVueService_Proxy : SingleChannelProxyBase, IVueService, IServiceBase
	{
		
		#region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="IVueService_Proxy" />.
        /// </summary>
        /// <param name="caller">The caller.</param>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="clientContext">The client context.</param>
		public IVueService_Proxy (SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
		{
		}

		#endregion
		#region Méthodes

						
        /// <summary>
        /// Charges the vue.
        /// </summary>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <param name="loginUtilisateur">The login utilisateur.</param>
        /// <param name="dossierId">The dossier id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < Vue > ChargerVue (System.String codeFenetre, System.String loginUtilisateur, System.Guid dossierId)
		{
			// Opens the call bracket with the operation name. The matching AfterCall sits in the
			// finally block, so it runs exactly once per call, however many attempts the loop
			// makes.
			BeforeCall("ChargerVue");
			// Counts failed attempts for this invocation only and is the value OnExceptionCall
			// receives. It starts at 0 on each call, so the first failure is reported as 0, the
			// second as 1, and so on.
			int i = 0;

			// The outer try only pairs BeforeCall with AfterCall; the retry decision lives in the
			// inner try and catch.
			try
			{
				// The loop has no condition of its own: it ends only when CallMethod returns a
				// result or when the catch block rethrows.
				while (true)
				{
					try
					{
						// The parameters are rebuilt on every attempt because they are created
						// inside the loop. Each carries the value, its declared type and the None
						// modifier, so the declared type is known even when a string argument is
						// null.
						SingleChannelCallParameter codeFenetre_Param = new SingleChannelCallParameter(codeFenetre, typeof(System.String), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter loginUtilisateur_Param = new SingleChannelCallParameter(loginUtilisateur, typeof(System.String), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dossierId_Param = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

						// The array order must match the parameter order of
						// IVueService.ChargerVue. Because the operation is named by a string,
						// renaming the interface method is not caught by the compiler here. The
						// cast sits inside the try, so a result of the wrong type raises an
						// InvalidCastException that goes through OnExceptionCall like any other
						// failure.
						return (Lanlavik.Data.BusinessResult < Vue >)CallMethod(typeof(IVueService), "ChargerVue", new SingleChannelCallParameter[] { codeFenetre_Param, loginUtilisateur_Param, dossierId_Param });
					}
					catch (Exception exc)
					{
						// OnExceptionCall receives the exception and the number of earlier
						// failures; true means try again and false means give up. For example, if
						// it returns true for index 0 and false for index 1, CallMethod runs twice
						// and the second exception reaches the caller.
						if (OnExceptionCall (exc, i))
						{
							// Only the counter changes before the next attempt; the same argument
							// values are sent again.
							i++;
						}
						else
						{
							// A bare throw keeps the original stack trace of the exception raised
							// by CallMethod or by the cast. AfterCall still runs on the way out.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs after a return or after a rethrow, and never between attempts.
				AfterCall("ChargerVue");
			}
		}



						
        /// <summary>
        /// Supprimers the vue.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVue (Vue vue)
		{
			// Same template as ChargerVue, here with a single Vue argument and the non-generic
			// BusinessResult.
			BeforeCall("SupprimerVue");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// The modifier is None, and nothing is read back from the parameter after
						// the call; only the returned BusinessResult reaches the caller.
						SingleChannelCallParameter vue_Param = new SingleChannelCallParameter(vue, typeof(Vue), SingleChannelCallParameterModifier.None);

						// On a retry the same Vue reference is wrapped and sent again.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "SupprimerVue", new SingleChannelCallParameter[] { vue_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerVue");
			}
		}



						
        /// <summary>
        /// Mettres the a jour valeur vue.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult MettreAJourValeurVue (Vue vue)
		{
			BeforeCall("MettreAJourValeurVue");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter vue_Param = new SingleChannelCallParameter(vue, typeof(Vue), SingleChannelCallParameterModifier.None);

						// The operation name here must stay identical to the interface method
						// name, as in every other method of this class.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "MettreAJourValeurVue", new SingleChannelCallParameter[] { vue_Param });
					}
					catch (Exception exc)
					{
						// Exceptions are not filtered before this point, so every exception type
						// reaches OnExceptionCall, including those raised by the cast.
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourValeurVue");
			}
		}



						
        /// <summary>
        /// Enregistrers the vue.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerVue (Vue vue)
		{
			// Differs from SupprimerVue and MettreAJourValeurVue only in the operation name passed
			// to the bracket calls and to CallMethod.
			BeforeCall("EnregistrerVue");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter vue_Param = new SingleChannelCallParameter(vue, typeof(Vue), SingleChannelCallParameterModifier.None);

						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "EnregistrerVue", new SingleChannelCallParameter[] { vue_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerVue");
			}
		}



						
        /// <summary>
        /// Charges the liste vues.
        /// </summary>
        /// <param name="dossierId">The dossier id.</param>
        /// <param name="estDossierEtalon">if set to <c>true</c> [est dossier etalon].</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < List < Vue > > ChargerListeVues (System.Guid dossierId, System.Boolean estDossierEtalon)
		{
			BeforeCall("ChargerListeVues");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter dossierId_Param = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						// The Boolean flag travels as its own parameter, typed as System.Boolean,
						// in second place as in the interface signature.
						SingleChannelCallParameter estDossierEtalon_Param = new SingleChannelCallParameter(estDossierEtalon, typeof(System.Boolean), SingleChannelCallParameterModifier.None);

						// The cast must name the same generic type the service returns, here a
						// BusinessResult wrapping a list of Vue.
						return (Lanlavik.Data.BusinessResult < List < Vue > >)CallMethod(typeof(IVueService), "ChargerListeVues", new SingleChannelCallParameter[] { dossierId_Param, estDossierEtalon_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeVues");
			}
		}



						
        /// <summary>
        /// Enregistrers the vue defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerVueDefautUtilisateur (System.Guid utilisateurId, System.String codeFenetre, Vue vue)
		{
			// Bracket name and CallMethod name must match each other, so tracing tools that rely
			// on BeforeCall and AfterCall see the same operation.
			BeforeCall("EnregistrerVueDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// Three parameters in interface order: utilisateurId first, then
						// codeFenetre, then the Vue.
						SingleChannelCallParameter utilisateurId_Param = new SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeFenetre_Param = new SingleChannelCallParameter(codeFenetre, typeof(System.String), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter vue_Param = new SingleChannelCallParameter(vue, typeof(Vue), SingleChannelCallParameterModifier.None);

						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "EnregistrerVueDefautUtilisateur", new SingleChannelCallParameter[] { utilisateurId_Param, codeFenetre_Param, vue_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerVueDefautUtilisateur");
			}
		}



						
        /// <summary>
        /// Supprimers the vue defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVueDefautUtilisateur (System.Guid utilisateurId, System.String codeFenetre)
		{
			// Takes utilisateurId and codeFenetre, whereas SupprimerVuesDefautUtilisateur below
			// takes only utilisateurId.
			BeforeCall("SupprimerVueDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter utilisateurId_Param = new SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeFenetre_Param = new SingleChannelCallParameter(codeFenetre, typeof(System.String), SingleChannelCallParameterModifier.None);

						// The array holds the two parameters in the order the interface declares
						// them, utilisateurId before codeFenetre.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "SupprimerVueDefautUtilisateur", new SingleChannelCallParameter[] { utilisateurId_Param, codeFenetre_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerVueDefautUtilisateur");
			}
		}



						
        /// <summary>
        /// Supprimers the vues defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVuesDefautUtilisateur (System.Guid utilisateurId)
		{
			BeforeCall("SupprimerVuesDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// Only the Guid is sent, so the service receives no codeFenetre for this
						// operation.
						SingleChannelCallParameter utilisateurId_Param = new SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "SupprimerVuesDefautUtilisateur", new SingleChannelCallParameter[] { utilisateurId_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerVuesDefautUtilisateur");
			}
		}



						
        /// <summary>
        /// Charges the vue defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <param name="dossierId">The dossier id.</param>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < Vue > ChargerVueDefautUtilisateur (System.Guid utilisateurId, System.Guid dossierId, System.String codeFenetre)
		{
			BeforeCall("ChargerVueDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// The order is utilisateurId, dossierId, codeFenetre, which differs from
						// ChargerVue, where codeFenetre comes first. Each array follows its own
						// interface signature, not a shared convention.
						SingleChannelCallParameter utilisateurId_Param = new SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dossierId_Param = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter codeFenetre_Param = new SingleChannelCallParameter(codeFenetre, typeof(System.String), SingleChannelCallParameterModifier.None);

						return (Lanlavik.Data.BusinessResult < Vue >)CallMethod(typeof(IVueService), "ChargerVueDefautUtilisateur", new SingleChannelCallParameter[] { utilisateurId_Param, dossierId_Param, codeFenetre_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerVueDefautUtilisateur");
			}
		}



						
        /// <summary>
        /// Charges the vue defaut etalon.
        /// </summary>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <param name="dossierId">The dossier id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < Vue > ChargerVueDefautEtalon (System.String codeFenetre, System.Guid dossierId)
		{
			BeforeCall("ChargerVueDefautEtalon");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// Two parameters, codeFenetre before dossierId, matching
						// ChargerVueDefautEtalon in IVueService.
						SingleChannelCallParameter codeFenetre_Param = new SingleChannelCallParameter(codeFenetre, typeof(System.String), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter dossierId_Param = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

						// Returns a BusinessResult of a single Vue, the same result type as
						// ChargerVue and ChargerVueDefautUtilisateur.
						return (Lanlavik.Data.BusinessResult < Vue >)CallMethod(typeof(IVueService), "ChargerVueDefautEtalon", new SingleChannelCallParameter[] { codeFenetre_Param, dossierId_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerVueDefautEtalon");
			}
		}



						
        /// <summary>
        /// Supprimers the vue par defaut.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVueParDefaut (Vue vue, System.Guid utilisateurId)
		{
			BeforeCall("SupprimerVueParDefaut");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// The Vue comes first and the user Guid second here, the reverse of
						// EnregistrerVueDefautUtilisateur, where the Guid leads.
						SingleChannelCallParameter vue_Param = new SingleChannelCallParameter(vue, typeof(Vue), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter utilisateurId_Param = new SingleChannelCallParameter(utilisateurId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "SupprimerVueParDefaut", new SingleChannelCallParameter[] { vue_Param, utilisateurId_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerVueParDefaut");
			}
		}



						
        /// <summary>
        /// Charges the vues par identifier.
        /// </summary>
        /// <param name="listeVueId">The liste vue identifier.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < List < Vue > > ChargerVuesParId (List < System.Guid > listeVueId)
		{
			BeforeCall("ChargerVuesParId");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// The declared type is given as typeof(List<System.Guid>) rather than read
						// from the value, so a null list still goes out with its list type.
						SingleChannelCallParameter listeVueId_Param = new SingleChannelCallParameter(listeVueId, typeof(List<System.Guid>), SingleChannelCallParameterModifier.None);

						// A single call carries the whole list of identifiers; the proxy does not
						// split it into one call per identifier.
						return (Lanlavik.Data.BusinessResult < List < Vue > >)CallMethod(typeof(IVueService), "ChargerVuesParId", new SingleChannelCallParameter[] { listeVueId_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerVuesParId");
			}
		}



						
        /// <summary>
        /// Supprimers the toutes vues communes.
        /// </summary>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerToutesVuesCommunes ()
		{
			BeforeCall("SupprimerToutesVuesCommunes");
			// The counter works as in the other methods even though there are no arguments to
			// repack between attempts.
			int i = 0;

			try
			{
				while (true)
				{
					try
					{

						// There are no arguments, so an empty array is passed rather than null.
						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "SupprimerToutesVuesCommunes", new SingleChannelCallParameter[0]);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerToutesVuesCommunes");
			}
		}



						
        /// <summary>
        /// Enregistrers the import.
        /// </summary>
        /// <param name="listeVuesImportees">The liste vues importees.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerImport (List < Vue > listeVuesImportees)
		{
			BeforeCall("EnregistrerImport");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// The whole list is one parameter, so a retry resends the full list in a
						// single call rather than resuming partway through.
						SingleChannelCallParameter listeVuesImportees_Param = new SingleChannelCallParameter(listeVuesImportees, typeof(List<Vue>), SingleChannelCallParameterModifier.None);

						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "EnregistrerImport", new SingleChannelCallParameter[] { listeVuesImportees_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerImport");
			}
		}



						
        /// <summary>
        /// Mettres the a jour liste vue administrer.
        /// </summary>
        /// <param name="vuesAModifier">The vues a modifier.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult MettreAJourListeVueAdministrer (List < Vue > vuesAModifier)
		{
			BeforeCall("MettreAJourListeVueAdministrer");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// Like EnregistrerImport, the list is wrapped once per attempt as one
						// parameter typed as List<Vue>.
						SingleChannelCallParameter vuesAModifier_Param = new SingleChannelCallParameter(vuesAModifier, typeof(List<Vue>), SingleChannelCallParameterModifier.None);

						return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IVueService), "MettreAJourListeVueAdministrer", new SingleChannelCallParameter[] { vuesAModifier_Param });
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Closes the bracket for the last operation, with the same name string that opened
				// it.
				AfterCall("MettreAJourListeVueAdministrer");
			}
		}



		#endregion
		
	}
}

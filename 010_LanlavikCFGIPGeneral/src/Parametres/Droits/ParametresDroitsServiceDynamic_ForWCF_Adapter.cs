/*
 * Implements IParametresDroitsService on the client side by forwarding every call to
 * InnerInterface, the IParametresDroitsServiceDynamic_ForWCF channel held by ServiceProxyBase,
 * with the same arguments and results. Each method follows one pattern: BeforeCall with the
 * method's name, then a loop that invokes the inner method until it succeeds or OnExceptionCall
 * refuses another attempt, then AfterCall with the same name in a finally block. The retry counter
 * is local to each call, so no retry state is shared between calls. Any shared state sits in the
 * base class behind BeforeCall, AfterCall and InnerInterface.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	/// <summary>
	/// This class is the proxy for ParametresDroitsService service.
	///</summary>
	public class ParametresDroitsServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParametresDroitsServiceDynamic_ForWCF>, IParametresDroitsService
	{
		/// <summary>
		/// Passes the endpoint configuration name, the WCF configuration file, the client context
		/// and the service provider unchanged to ServiceProxyBase, which supplies InnerInterface.
		/// This adapter adds no fields of its own.
		/// </summary>
		public ParametresDroitsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			:base(endpointConfigurationName, wcfFileConfig,context, serviceProvider)
		{
		}

		#region IParametresDroitsService Members

		/// <summary>
		/// Returns what the inner LireListeRoles returns, with businessResult assigned by that
		/// call. Every other method repeats this method's steps, so the detailed step comments are
		/// here.
		/// </summary>
		public virtual List<Role> LireListeRoles(Application applicationsConcernees, out BusinessResult businessResult)
		{
			// BeforeCall runs outside the try, so if it throws, no attempt is made and the paired
			// AfterCall does not run.
			BeforeCall("LireListeRoles");
            
            // Starts as null but is only returned after an attempt succeeds, because every other
            // way out of the loop rethrows.
            List<Role> returnValue = null;
			try
			{
				// Counts approved retries for this call only, so OnExceptionCall sees 0 on the
				// first failure and 1 on the second. Example: fail, fail, succeed means
				// OnExceptionCall is asked with 0 and then 1 and returns true both times, and the
				// third attempt supplies the result.
				int retryCount = 0;
				while (true)
				{
					try
					{
						// Each attempt passes the same argument again. Only a call that returns
						// assigns the out parameter, which is why break follows it directly.
						returnValue = InnerInterface.LireListeRoles(applicationsConcernees, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						// OnExceptionCall decides from the exception and the count of retries
						// already made. The loop has no cap of its own, so it ends only when a
						// call succeeds or OnExceptionCall returns false.
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace, and finally still runs AfterCall afterwards.
							throw;
						}
					}
				}
			}
			finally
			{

				// Placed in finally so AfterCall pairs with BeforeCall on success and on a
				// rethrown failure alike.
				AfterCall("LireListeRoles");
			}
            // Reached only through the break after a successful inner call.
            return returnValue;
		}

		/// <summary>
		/// A void variant of the same pattern. The three lists go together in one inner call, so a
		/// retry resends all three as they stand.
		/// </summary>
		public virtual void EnregistrerListeRoles(List<Role> rolesAjoutes, List<Role> rolesModifies, List<Guid> idRolesSupprimes, out BusinessResult businessResult)
		{
			BeforeCall("EnregistrerListeRoles");
            
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						InnerInterface.EnregistrerListeRoles(rolesAjoutes, rolesModifies, idRolesSupprimes, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("EnregistrerListeRoles");
			}
		}

		/// <summary>
		/// Same pattern; the out parameter is named br here, and only the inner call assigns it.
		/// </summary>
		public virtual void VerifierUtilisationRole(Role role, out BusinessResult br)
		{
			BeforeCall("VerifierUtilisationRole");
            
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						InnerInterface.VerifierUtilisationRole(role, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("VerifierUtilisationRole");
			}
		}

		/// <summary>
		/// Forwards the application and the CriteresEtendueFonctionnalite criteria unchanged and
		/// returns the inner list as given, null included.
		/// </summary>
		public virtual List<Fonctionnalite> LireArbreFonctionnalites(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
		{
			BeforeCall("LireArbreFonctionnalites");
            
            List<Fonctionnalite> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.LireArbreFonctionnalites(applicationsConcernees, criteresEtendue, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("LireArbreFonctionnalites");
			}
            return returnValue;
		}

		/// <summary>
		/// The wrapping matches LireArbreFonctionnalites and differs only in the inner method
		/// called and the name passed to BeforeCall and AfterCall. The two strings must match each
		/// other so both hooks name the same operation.
		/// </summary>
		public virtual List<Fonctionnalite> LireArbreFonctionnalitesActives(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
		{
			BeforeCall("LireArbreFonctionnalitesActives");
            
            List<Fonctionnalite> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.LireArbreFonctionnalitesActives(applicationsConcernees, criteresEtendue, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("LireArbreFonctionnalitesActives");
			}
            return returnValue;
		}

		/// <summary>
		/// idEntreprise is nullable and is forwarded as is, null included. The adapter itself
		/// checks neither the login nor the id.
		/// </summary>
		public virtual List<Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(Application applicationsConcernees, string loginUtilisateur, Guid? idEntreprise, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
		{
			BeforeCall("LireListeFonctionnalitesDroitsUtilisateur");
            
            List<Fonctionnalite> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.LireListeFonctionnalitesDroitsUtilisateur(applicationsConcernees, loginUtilisateur, idEntreprise, criteresEtendue, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("LireListeFonctionnalitesDroitsUtilisateur");
			}
            return returnValue;
		}

		/// <summary>
		/// etatActivationGestionDroits travels in the same inner call as both lists, so every
		/// attempt sends all of them together.
		/// </summary>
		public virtual void EnregistrerListeDroits(List<Droit> droitsSupprimes, List<Droit> droitsAjoutes, Application applicationId, bool etatActivationGestionDroits, out BusinessResult businessResult)
		{
			BeforeCall("EnregistrerListeDroits");
            
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						InnerInterface.EnregistrerListeDroits(droitsSupprimes, droitsAjoutes, applicationId, etatActivationGestionDroits, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("EnregistrerListeDroits");
			}
		}

		/// <summary>
		/// A read with the same wrapping; the list comes back exactly as the inner call returns it.
		/// </summary>
		public virtual List<Droit> LireListeDroits(Application applicationsConcernees, out BusinessResult businessResult)
		{
			BeforeCall("LireListeDroits");
            
            List<Droit> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.LireListeDroits(applicationsConcernees, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("LireListeDroits");
			}
            return returnValue;
		}

		/// <summary>
		/// codeModuleApplicatif and codeFonctionnalite are passed as given, and the Guid list is
		/// returned untouched.
		/// </summary>
		public virtual List<Guid> LireRolesLieAFonctionnalite(Application applicationsConcernee, string codeModuleApplicatif, string codeFonctionnalite, out BusinessResult br)
		{
			BeforeCall("LireRolesLieAFonctionnalite");
            
            List<Guid> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.LireRolesLieAFonctionnalite(applicationsConcernee, codeModuleApplicatif, codeFonctionnalite, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("LireRolesLieAFonctionnalite");
			}
            return returnValue;
		}

		/// <summary>
		/// One inner call carries the whole listeRecopieDroits list, so a retry resends every entry
		/// rather than only a remainder.
		/// </summary>
		public virtual void CopierDroits(List<RecopieDroits> listeRecopieDroits, out BusinessResult br)
		{
			BeforeCall("CopierDroits");
            
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						InnerInterface.CopierDroits(listeRecopieDroits, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("CopierDroits");
			}
		}

		public virtual bool GestionDesDroitsActivee(Application applicationConcernee, out BusinessResult br)
		{
			BeforeCall("GestionDesDroitsActivee");
            
            // For bool results, false is only a placeholder. A failure rethrows instead of
            // returning it, so a returned value always comes from the inner call.
            bool returnValue = false;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.GestionDesDroitsActivee(applicationConcernee, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("GestionDesDroitsActivee");
			}
            return returnValue;
		}

		/// <summary>
		/// Same bool pattern; the Droit is forwarded unchanged and br is assigned by the inner
		/// call.
		/// </summary>
		public virtual bool DroitLieAUnUtilisateur(Droit droit, out BusinessResult br)
		{
			BeforeCall("DroitLieAUnUtilisateur");
            
            bool returnValue = false;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.DroitLieAUnUtilisateur(droit, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("DroitLieAUnUtilisateur");
			}
            return returnValue;
		}

		/// <summary>
		/// A void call whose only output is br. A retry repeats it with the same application.
		/// </summary>
		public virtual void MiseEnCoherenceDroits(Application applicationsConcernees, out BusinessResult br)
		{
			BeforeCall("MiseEnCoherenceDroits");
            
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						InnerInterface.MiseEnCoherenceDroits(applicationsConcernees, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("MiseEnCoherenceDroits");
			}
		}

		/// <summary>
		/// Unlike the out-parameter methods, this one receives its BusinessResult as the return
		/// value. The wrapping is otherwise the same, and the result is passed on untouched.
		/// </summary>
		public virtual BusinessResult<List<ModuleApplicatif>> LireListeModules(Application applicationsConcernees)
		{
			BeforeCall("LireListeModules");
            
            BusinessResult<List<ModuleApplicatif>> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.LireListeModules(applicationsConcernees);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("LireListeModules");
			}
            return returnValue;
		}

		/// <summary>
		/// Same shape as LireListeModules but calls LireListeTousModules on the inner interface.
		/// </summary>
		public virtual BusinessResult<List<ModuleApplicatif>> LireListeTousModules(Application applicationsConcernees)
		{
			BeforeCall("LireListeTousModules");
            
            BusinessResult<List<ModuleApplicatif>> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.LireListeTousModules(applicationsConcernees);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("LireListeTousModules");
			}
            return returnValue;
		}

		/// <summary>
		/// Forwards the login and the Droit in the order the inner signature takes them and returns
		/// its bool.
		/// </summary>
		public virtual bool UtilisateurEstLieAuDroit(string loginUtilisateur, Droit droit, out BusinessResult br)
		{
			BeforeCall("UtilisateurEstLieAuDroit");
            
            bool returnValue = false;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.UtilisateurEstLieAuDroit(loginUtilisateur, droit, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("UtilisateurEstLieAuDroit");
			}
            return returnValue;
		}

		/// <summary>
		/// Same bool pattern with codeUtilisateur and the Application passed straight through.
		/// </summary>
		public virtual bool UtilisateurEstLieApplication(string codeUtilisateur, Application application, out BusinessResult br)
		{
			BeforeCall("UtilisateurEstLieApplication");
            
            bool returnValue = false;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.UtilisateurEstLieApplication(codeUtilisateur, application, out br);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("UtilisateurEstLieApplication");
			}
            return returnValue;
		}

		/// <summary>
		/// Sends the whole listeRoleId list on every attempt; businessResult is assigned only by a
		/// successful call.
		/// </summary>
		public virtual bool ExisteUtilisateurAutreIndivAyantRoles(List<Guid> listeRoleId, out BusinessResult businessResult)
		{
			BeforeCall("ExisteUtilisateurAutreIndivAyantRoles");
            
            bool returnValue = false;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.ExisteUtilisateurAutreIndivAyantRoles(listeRoleId, out businessResult);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("ExisteUtilisateurAutreIndivAyantRoles");
			}
            return returnValue;
		}

		/// <summary>
		/// Returns BusinessResult&lt;bool&gt; directly with no out parameter, so the placeholder
		/// here is null rather than false.
		/// </summary>
		public virtual BusinessResult<bool> ExisteUtilisateurAyantRoles(List<Guid> listeRoleId)
		{
			BeforeCall("ExisteUtilisateurAyantRoles");
            
            BusinessResult<bool> returnValue = null;
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						returnValue = InnerInterface.ExisteUtilisateurAyantRoles(listeRoleId);
						break;
					}
					catch (Exception exc)
					{
						if (OnExceptionCall(exc, retryCount))
						{
							retryCount++;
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

				AfterCall("ExisteUtilisateurAyantRoles");
			}
            // As with the other wrappers, null reaches the caller only if the inner call itself
            // returned null.
            return returnValue;
		}

		#endregion
	}
}

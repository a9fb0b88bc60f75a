/*
 * Wraps an inner IParametresDroitsService, reached through the InnerInterface property of
 * StandardServiceStubBase. It exposes one public method per operation, and each method passes its
 * arguments through unchanged and hands back the inner return value and BusinessResult. Every
 * method runs the same sequence: BeforeCall with the operation name, then a loop that calls the
 * inner service, then AfterCall with the same name in a finally block. The two hooks therefore
 * bracket the whole call once, however many attempts are made. When the inner call throws,
 * OnExceptionCall receives the exception and the count of retries already made, and its answer
 * decides whether to call again or let the exception propagate.
 */
using System;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;

/*
********************************************************************************************************
DO NOT MODIFY THIS CLASS (GENERATED FILE)
If you want to modify something, please do on the partial class without "_Adapter" 
********************************************************************************************************
*/

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// The class that implements the proxies for calling of <see cref="ParametresDroitsService"/>
    /// </summary>
    public class ParametresDroitsService_Adapter : StandardServiceStubBase<IParametresDroitsService>,
                                                   IParametresDroitsServiceDynamic_ForWCF
    {
        #region IParametresDroitsService
        
        #region Implementation
        
        /// <summary>
        /// Returns the inner service's list as received. businessResult holds whatever the
        /// successful inner attempt assigned, because the method can only return from inside the
        /// inner try after that call completes.
        /// </summary>
        public virtual System.Collections.Generic.List<Role> LireListeRoles(Lanlavik.CFGIP.Common.Application applicationsConcernees,
                                                                            out Lanlavik.Data.BusinessResult businessResult)
        { 
            // Runs once per public call, before the first attempt and outside the retry loop, so
            // retried attempts do not repeat it. The name string must match the one passed to
            // AfterCall below for the hooks to pair up.
            BeforeCall("LireListeRoles");

            // This outer try exists only so that AfterCall runs on every exit path, whether a
            // normal return or an exception rethrown from the loop.
            try
            {
                // Counts the failed attempts that OnExceptionCall has accepted for retry. It
                // starts at 0, so the first failure is reported as retry 0.
                int retry = 0;
                // The loop ends only by returning an inner result or by rethrowing. How many
                // attempts are made depends solely on the answers OnExceptionCall gives.
                while (true)
                {
                    try
                    {
                        // If this call throws, businessResult can stay unassigned, which C# allows
                        // because the method then leaves by exception or loops again rather than
                        // returning.
                        return this.InnerInterface.LireListeRoles(applicationsConcernees, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // Example: the inner call fails twice and then succeeds. OnExceptionCall
                        // sees retry 0 and then 1 and answers true both times, so the third
                        // attempt returns, while BeforeCall and AfterCall each run once. A false
                        // answer makes throw; rethrow the caught exception with its original stack
                        // trace.
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Runs after the final attempt, whether it succeeded or its exception is
                // propagating, and never between retries.
                AfterCall("LireListeRoles");
            }
        }        

        /// <summary>
        /// Forwards the three lists unchanged to the inner service. As a void operation it has no
        /// return value, so success shows only as normal completion plus the businessResult the
        /// inner call assigns.
        /// </summary>
        public virtual void EnregistrerListeRoles(System.Collections.Generic.List<Role> rolesAjoutes,
                                                  System.Collections.Generic.List<Role> rolesModifies,
                                                  System.Collections.Generic.List<System.Guid> idRolesSupprimes,
                                                  out Lanlavik.Data.BusinessResult businessResult)
        { 
            BeforeCall("EnregistrerListeRoles");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.EnregistrerListeRoles(rolesAjoutes, rolesModifies, idRolesSupprimes, out businessResult);
                        // This explicit return is what leaves the while(true) loop after a
                        // successful void call; without it the operation would be sent to the
                        // inner service again.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Same retry decision as every other operation here. A false answer
                        // rethrows, and the finally block still reports the call through
                        // AfterCall.
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeRoles");
            }
        }        

        /// <summary>
        /// Names its out result br. The hook and retry sequence is the same as in the role-saving
        /// operation, including the explicit return needed to exit the loop.
        /// </summary>
        public virtual void VerifierUtilisationRole(Role role,
                                                    out Lanlavik.Data.BusinessResult br)
        { 
            BeforeCall("VerifierUtilisationRole");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.VerifierUtilisationRole(role, out br);
                        // Ends the loop once the inner call has completed and assigned br.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierUtilisationRole");
            }
        }        

        /// <summary>
        /// Takes a criteria argument beside the application value and forwards both, in the same
        /// order, to the inner operation of the same name.
        /// </summary>
        public virtual System.Collections.Generic.List<Fonctionnalite> LireArbreFonctionnalites(Lanlavik.CFGIP.Common.Application applicationsConcernees,
                                                                                                 CriteresEtendueFonctionnalite criteresEtendue,
                                                                                                 out Lanlavik.Data.BusinessResult businessResult)
        { 
            // The operation name given here and to AfterCall is the only thing that tells this
            // call's hooks apart from those of the sibling operations.
            BeforeCall("LireArbreFonctionnalites");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LireArbreFonctionnalites(applicationsConcernees, criteresEtendue, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // A rethrow here leaves the caller with the exception and no list;
                        // businessResult is then not observable to the caller.
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireArbreFonctionnalites");
            }
        }        

        /// <summary>
        /// Same shape as LireArbreFonctionnalites. It differs only in the inner operation it
        /// invokes and the name it gives to the hooks.
        /// </summary>
        public virtual System.Collections.Generic.List<Fonctionnalite> LireArbreFonctionnalitesActives(Lanlavik.CFGIP.Common.Application applicationsConcernees,
                                                                                                        CriteresEtendueFonctionnalite criteresEtendue,
                                                                                                        out Lanlavik.Data.BusinessResult businessResult)
        { 
            BeforeCall("LireArbreFonctionnalitesActives");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LireArbreFonctionnalitesActives(applicationsConcernees, criteresEtendue, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireArbreFonctionnalitesActives");
            }
        }

        /// <summary>
        /// Passes five arguments straight through, including a nullable Guid. A null idEntreprise
        /// or loginUtilisateur is not checked here, so how it is handled rests with the inner
        /// service.
        /// </summary>
        public virtual System.Collections.Generic.List<Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application applicationsConcernees,
                                                                                                                 string loginUtilisateur,
                                                                                                                 System.Nullable<System.Guid> idEntreprise,
                                                                                                                 CriteresEtendueFonctionnalite criteresEtendue,
                                                                                                                 out Lanlavik.Data.BusinessResult businessResult)
        { 
            BeforeCall("LireListeFonctionnalitesDroitsUtilisateur");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LireListeFonctionnalitesDroitsUtilisateur(applicationsConcernees, loginUtilisateur, idEntreprise, criteresEtendue, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // Every retry re-sends the same login, enterprise id and criteria objects,
                        // because nothing here rebuilds the arguments between attempts.
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeFonctionnalitesDroitsUtilisateur");
            }
        }        

        /// <summary>
        /// A void save operation that takes two lists, an application value and a boolean flag, and
        /// reaches the inner service in the declared order. Unlike the role-saving operation, it
        /// takes the removals list first and the additions second.
        /// </summary>
        public virtual void EnregistrerListeDroits(System.Collections.Generic.List<Droit> droitsSupprimes,
                                                   System.Collections.Generic.List<Droit> droitsAjoutes,
                                                   Lanlavik.CFGIP.Common.Application applicationId,
                                                   bool etatActivationGestionDroits,
                                                   out Lanlavik.Data.BusinessResult businessResult)
        { 
            BeforeCall("EnregistrerListeDroits");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.EnregistrerListeDroits(droitsSupprimes, droitsAjoutes, applicationId, etatActivationGestionDroits, out businessResult);
                        // Leaves the retry loop after success. Each failed attempt before this one
                        // sent the same argument objects again.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeDroits");
            }
        }        

        /// <summary>
        /// Single-argument read that returns the inner list and assigns businessResult only when an
        /// attempt succeeds.
        /// </summary>
        public virtual System.Collections.Generic.List<Droit> LireListeDroits(Lanlavik.CFGIP.Common.Application applicationsConcernees,
                                                                               out Lanlavik.Data.BusinessResult businessResult)
        { 
            BeforeCall("LireListeDroits");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LireListeDroits(applicationsConcernees, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // Identical retry handling; a rethrown exception reaches the caller only
                        // after the finally block has run AfterCall.
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeDroits");
            }
        }        

        /// <summary>
        /// Returns a list of Guids. The two string codes are forwarded without validation, so an
        /// empty or null code reaches the inner service as it is.
        /// </summary>
        public virtual System.Collections.Generic.List<System.Guid> LireRolesLieAFonctionnalite(Lanlavik.CFGIP.Common.Application applicationsConcernee,
                                                                                                string codeModuleApplicatif,
                                                                                                string codeFonctionnalite,
                                                                                                out Lanlavik.Data.BusinessResult br)
        { 
            BeforeCall("LireRolesLieAFonctionnalite");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LireRolesLieAFonctionnalite(applicationsConcernee, codeModuleApplicatif, codeFonctionnalite, out br);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireRolesLieAFonctionnalite");
            }
        }        

        /// <summary>
        /// A void operation over a list of copy requests. On a retry the same list instance is
        /// passed again, so any change the inner service made to it during a failed attempt is
        /// still present.
        /// </summary>
        public virtual void CopierDroits(System.Collections.Generic.List<RecopieDroits> listeRecopieDroits,
                                         out Lanlavik.Data.BusinessResult br)
        { 
            BeforeCall("CopierDroits");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.CopierDroits(listeRecopieDroits, out br);
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("CopierDroits");
            }
        }        

        /// <summary>
        /// Returns the inner bool directly. If the inner call throws and OnExceptionCall declines
        /// to retry, the caller gets the exception instead of a false value.
        /// </summary>
        public virtual bool GestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application applicationConcernee,
                                                    out Lanlavik.Data.BusinessResult br)
        { 
            BeforeCall("GestionDesDroitsActivee");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.GestionDesDroitsActivee(applicationConcernee, out br);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("GestionDesDroitsActivee");
            }
        }        

        /// <summary>
        /// A boolean query about a single Droit; br is assigned only by a successful inner call.
        /// </summary>
        public virtual bool DroitLieAUnUtilisateur(Droit droit,
                                                   out Lanlavik.Data.BusinessResult br)
        { 
            BeforeCall("DroitLieAUnUtilisateur");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DroitLieAUnUtilisateur(droit, out br);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("DroitLieAUnUtilisateur");
            }
        }        

        /// <summary>
        /// A void operation that takes only the application value. The explicit return after the
        /// inner call is what ends the loop.
        /// </summary>
        public virtual void MiseEnCoherenceDroits(Lanlavik.CFGIP.Common.Application applicationsConcernees,
                                                  out Lanlavik.Data.BusinessResult br	)
        { 
            BeforeCall("MiseEnCoherenceDroits");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.MiseEnCoherenceDroits(applicationsConcernees, out br);
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("MiseEnCoherenceDroits");
            }
        }        

        /// <summary>
        /// Unlike most operations here, it has no out parameter: the module list and the business
        /// outcome come back together in the generic BusinessResult return value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModuleApplicatif>> LireListeModules(Lanlavik.CFGIP.Common.Application applicationsConcernees	)
        { 
            BeforeCall("LireListeModules");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        // Returning from inside the inner try still runs the outer finally, so
                        // AfterCall fires after this value has been produced and before the caller
                        // receives it.
                        return this.InnerInterface.LireListeModules(applicationsConcernees);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeModules");
            }
        }        

        /// <summary>
        /// Same shape as LireListeModules, forwarding to LireListeTousModules and reporting that
        /// name to the hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModuleApplicatif>> LireListeTousModules(Lanlavik.CFGIP.Common.Application applicationsConcernees	)
        { 
            BeforeCall("LireListeTousModules");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.LireListeTousModules(applicationsConcernees);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireListeTousModules");
            }
        }        

        /// <summary>
        /// Takes the user login before the Droit, matching the parameter order of the inner
        /// operation it calls.
        /// </summary>
        public virtual bool UtilisateurEstLieAuDroit(string loginUtilisateur,
                                                     Droit droit,
                                                     out Lanlavik.Data.BusinessResult br	)
        { 
            BeforeCall("UtilisateurEstLieAuDroit");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.UtilisateurEstLieAuDroit(loginUtilisateur, droit, out br);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("UtilisateurEstLieAuDroit");
            }
        }        

        /// <summary>
        /// A boolean check on a user code and an application value, both forwarded unchanged, with
        /// br set by the successful attempt.
        /// </summary>
        public virtual bool UtilisateurEstLieApplication(string codeUtilisateur,
                                                         Lanlavik.CFGIP.Common.Application application,
                                                         out Lanlavik.Data.BusinessResult br	)
        { 
            BeforeCall("UtilisateurEstLieApplication");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.UtilisateurEstLieApplication(codeUtilisateur, application, out br);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("UtilisateurEstLieApplication");
            }
        }        

        /// <summary>
        /// Takes a list of role Guids and returns a bool, with the business outcome in an out
        /// parameter. A null or empty list is not inspected here.
        /// </summary>
        public virtual bool ExisteUtilisateurAutreIndivAyantRoles(System.Collections.Generic.List<System.Guid> listeRoleId,
                                                                  out Lanlavik.Data.BusinessResult businessResult)
        { 
            BeforeCall("ExisteUtilisateurAutreIndivAyantRoles");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ExisteUtilisateurAutreIndivAyantRoles(listeRoleId, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteUtilisateurAutreIndivAyantRoles");
            }
        }

        /// <summary>
        /// Takes the same list of role Guids as the operation above, but returns
        /// BusinessResult&lt;bool&gt; rather than a bool plus out parameter, so callers read both
        /// the flag and the outcome from one object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteUtilisateurAyantRoles(System.Collections.Generic.List<System.Guid> listeRoleId)
        { 
            BeforeCall("ExisteUtilisateurAyantRoles");

            try
            {
                int retry = 0;
                while (true)
                {
                    try
                    {
                        // As with the other generic-result operations, nothing has to be assigned
                        // before returning, so a successful attempt returns the inner object
                        // directly.
                        return this.InnerInterface.ExisteUtilisateurAyantRoles(listeRoleId);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, retry)) retry++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Last hook call in the adapter. As elsewhere, it runs once per public call, after
                // success or after the exception has been allowed through.
                AfterCall("ExisteUtilisateurAyantRoles");
            }
        }
        #endregion
        #endregion
    }
}

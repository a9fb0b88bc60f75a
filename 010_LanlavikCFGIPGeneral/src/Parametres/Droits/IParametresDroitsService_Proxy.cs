/*
 * Routes every IParametresDroitsService operation on roles, rights (Droit), feature trees
 * (Fonctionnalite) and modules through the single-channel proxy machinery in
 * SingleChannelProxyBase, rather than doing the work here. Each method follows the same order. It
 * calls BeforeCall with the operation name, then wraps each argument in a
 * SingleChannelCallParameter carrying the value, its declared type and a modifier. It passes the
 * interface type, the operation name and the parameter array to CallMethod, copies any Out value
 * back and casts the returned object. A failed attempt is handed to OnExceptionCall with a running
 * attempt counter, whose answer decides between retrying and rethrowing. AfterCall closes every
 * call that got past BeforeCall. The class keeps no state of its own beyond what the constructor
 * hands to the base.
 */
namespace Lanlavik.CFGIP.General.Parametres.Droits
{
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using TypeEnum = Lanlavik.ServiceModel.SingleChannelCallParameterModifier;

/// <summary>
/// Declares no fields. Every operation is virtual, so a subclass can override one of them and still
/// inherit the forwarding for the others.
/// </summary>
public class IParametresDroitsService_Proxy : SingleChannelProxyBase, IParametresDroitsService
{
    /// <summary>
    /// All three dependencies go unchanged to SingleChannelProxyBase. Nothing is checked or kept
    /// here.
    /// </summary>
    public IParametresDroitsService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
    : base(caller, serviceProvider, clientContext)
    {
    }

    
    /// <summary>
    /// Sends one Application value as input and gets back both the role list and a BusinessResult
    /// filled in by the call.
    /// </summary>
    public virtual List<Role> LireListeRoles(Application applicationsConcernees, out BusinessResult businessResult)
    {
        // BeforeCall sits before the try, so if it throws, no AfterCall follows. Once it returns,
        // the finally below runs AfterCall exactly once, however many attempts are made.
        base.BeforeCall("LireListeRoles");
        try
        {
            // Declared outside the loop so the count survives each continue. Because the increment
            // is postfix, OnExceptionCall sees 0 on the first failure, 1 on the second, and so on.
            int tryCount = 0;
            // Leaves only by a successful return or by rethrowing once OnExceptionCall returns
            // false.
            while (true)
            {
                try
                {
                    // An out parameter must be assigned before it is read, and the parameter
                    // object below reads it. Resetting on every attempt also clears a value left
                    // by an earlier attempt. For example, if the cast on the return line failed
                    // after this out value was copied, the retry starts again from null.
                    businessResult = null;
                    // TypeEnum.None marks an input-only argument. The type is given explicitly
                    // rather than taken from the value, so it is still known when the argument is
                    // null.
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    // The value passed here is always null. The Out flag marks it as filled
                    // by the call, and it is read back through Value afterwards.
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    // The array lists arguments in the same order as the method signature, with
                    // the Out parameter last. The operation is identified by the interface type
                    // together with the same name string used for BeforeCall and AfterCall.
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "LireListeRoles", new SingleChannelCallParameter[] {ParameterapplicationsConcernees, ParameterbusinessResult});
                    // Reached only if CallMethod returned normally. If an exception escapes the
                    // method instead, the caller's variable holds the null assigned above, since
                    // out writes straight through to it.
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    // The cast is inside the inner try, so an InvalidCastException here is handed
                    // to OnExceptionCall like a call failure and may trigger a retry. A null
                    // return simply yields a null list.
                    return (List<Role>)returnValue;
                }
                catch (Exception ex)
                {
                    // On true, the whole attempt is rebuilt from scratch, including new parameter
                    // objects. On false, the bare throw rethrows the original exception with its
                    // stack trace intact.
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            // Runs after the return value is produced, and also when an exception leaves the
            // method.
            base.AfterCall("LireListeRoles");
        }
    }
    
    /// <summary>
    /// Sends added roles, modified roles and the Guids of deleted roles as three separate inputs in
    /// one call. The only result is the BusinessResult.
    /// </summary>
    public virtual void EnregistrerListeRoles(List<Role> rolesAjoutes, List<Role> rolesModifies, List<Guid> idRolesSupprimes, out BusinessResult businessResult)
    {
        base.BeforeCall("EnregistrerListeRoles");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    // Reset for the same reason as in the other methods: the Out parameter object
                    // reads this variable before the call has filled it.
                    businessResult = null;
                    SingleChannelCallParameter ParameterrolesAjoutes = new SingleChannelCallParameter(rolesAjoutes, typeof(List<Role>), TypeEnum.None);
                    SingleChannelCallParameter ParameterrolesModifies = new SingleChannelCallParameter(rolesModifies, typeof(List<Role>), TypeEnum.None);
                    // Deleted roles travel as bare Guids, declared as List<Guid>, unlike the two
                    // Role lists.
                    SingleChannelCallParameter ParameteridRolesSupprimes = new SingleChannelCallParameter(idRolesSupprimes, typeof(List<Guid>), TypeEnum.None);
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    // The return value of CallMethod is discarded because the operation is void.
                    // Any outcome reaches the caller only through the Out parameter.
                    this.CallMethod(typeof(IParametresDroitsService), "EnregistrerListeRoles", new SingleChannelCallParameter[] {ParameterrolesAjoutes, ParameterrolesModifies, ParameteridRolesSupprimes, ParameterbusinessResult});
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    // The bare return still passes through the finally, so AfterCall runs before
                    // control reaches the caller.
                    return;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("EnregistrerListeRoles");
        }
    }
    
    /// <summary>
    /// Same shape as the other void operations, with the out parameter named br. The single Role is
    /// the only input.
    /// </summary>
    public virtual void VerifierUtilisationRole(Role role, out BusinessResult br)
    {
        base.BeforeCall("VerifierUtilisationRole");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter Parameterrole = new SingleChannelCallParameter(role, typeof(Role), TypeEnum.None);
                    // The br value is read back only after CallMethod succeeds. A failing attempt
                    // that is retried starts again with br reset to null.
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    this.CallMethod(typeof(IParametresDroitsService), "VerifierUtilisationRole", new SingleChannelCallParameter[] {Parameterrole, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    return;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("VerifierUtilisationRole");
        }
    }
    
    /// <summary>
    /// Takes an Application and extent criteria and returns a Fonctionnalite list. The three
    /// parameter objects are rebuilt on every attempt.
    /// </summary>
    public virtual List<Fonctionnalite> LireArbreFonctionnalites(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
    {
        base.BeforeCall("LireArbreFonctionnalites");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    businessResult = null;
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter ParametercriteresEtendue = new SingleChannelCallParameter(criteresEtendue, typeof(CriteresEtendueFonctionnalite), TypeEnum.None);
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    // The order is application, criteria, then the Out result. Changing this order
                    // changes which argument lands in which position of the array.
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "LireArbreFonctionnalites", new SingleChannelCallParameter[] {ParameterapplicationsConcernees, ParametercriteresEtendue, ParameterbusinessResult});
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    return (List<Fonctionnalite>)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("LireArbreFonctionnalites");
        }
    }
    
    /// <summary>
    /// Has the same parameters, types and flow as LireArbreFonctionnalites. The two differ only in
    /// the operation name string passed to BeforeCall, CallMethod and AfterCall.
    /// </summary>
    public virtual List<Fonctionnalite> LireArbreFonctionnalitesActives(Application applicationsConcernees, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
    {
        base.BeforeCall("LireArbreFonctionnalitesActives");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    businessResult = null;
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter ParametercriteresEtendue = new SingleChannelCallParameter(criteresEtendue, typeof(CriteresEtendueFonctionnalite), TypeEnum.None);
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "LireArbreFonctionnalitesActives", new SingleChannelCallParameter[] {ParameterapplicationsConcernees, ParametercriteresEtendue, ParameterbusinessResult});
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    return (List<Fonctionnalite>)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("LireArbreFonctionnalitesActives");
        }
    }
    
    /// <summary>
    /// Sends four inputs, including a nullable Guid and a login string, and returns a
    /// Fonctionnalite list plus a BusinessResult.
    /// </summary>
    public virtual List<Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(Application applicationsConcernees, string loginUtilisateur, Guid? idEntreprise, CriteresEtendueFonctionnalite criteresEtendue, out BusinessResult businessResult)
    {
        base.BeforeCall("LireListeFonctionnalitesDroitsUtilisateur");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    businessResult = null;
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter ParameterloginUtilisateur = new SingleChannelCallParameter(loginUtilisateur, typeof(string), TypeEnum.None);
                    // Boxing a Guid? with no value gives a plain null object. The explicit
                    // typeof(Guid?) is then the only place the parameter's type survives. A Guid?
                    // with a value boxes as an ordinary Guid.
                    SingleChannelCallParameter ParameteridEntreprise = new SingleChannelCallParameter(idEntreprise, typeof(Guid?), TypeEnum.None);
                    SingleChannelCallParameter ParametercriteresEtendue = new SingleChannelCallParameter(criteresEtendue, typeof(CriteresEtendueFonctionnalite), TypeEnum.None);
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "LireListeFonctionnalitesDroitsUtilisateur", new SingleChannelCallParameter[] {ParameterapplicationsConcernees, ParameterloginUtilisateur, ParameteridEntreprise, ParametercriteresEtendue, ParameterbusinessResult});
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    return (List<Fonctionnalite>)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeFonctionnalitesDroitsUtilisateur");
        }
    }
    
    /// <summary>
    /// Sends deleted rights before added rights, then the Application and a bool flag. Any result
    /// comes back only through businessResult.
    /// </summary>
    public virtual void EnregistrerListeDroits(List<Droit> droitsSupprimes, List<Droit> droitsAjoutes, Application applicationId, bool etatActivationGestionDroits, out BusinessResult businessResult)
    {
        base.BeforeCall("EnregistrerListeDroits");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    businessResult = null;
                    SingleChannelCallParameter ParameterdroitsSupprimes = new SingleChannelCallParameter(droitsSupprimes, typeof(List<Droit>), TypeEnum.None);
                    SingleChannelCallParameter ParameterdroitsAjoutes = new SingleChannelCallParameter(droitsAjoutes, typeof(List<Droit>), TypeEnum.None);
                    SingleChannelCallParameter ParameterapplicationId = new SingleChannelCallParameter(applicationId, typeof(Application), TypeEnum.None);
                    // The bool is boxed into the parameter object, and typeof(bool) records its
                    // declared type alongside.
                    SingleChannelCallParameter ParameteretatActivationGestionDroits = new SingleChannelCallParameter(etatActivationGestionDroits, typeof(bool), TypeEnum.None);
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    // The two Droit lists keep their positions in the array: deleted first, added
                    // second. Swapping them would change the meaning of the call without any
                    // compile error, since both are List<Droit>.
                    this.CallMethod(typeof(IParametresDroitsService), "EnregistrerListeDroits", new SingleChannelCallParameter[] {ParameterdroitsSupprimes, ParameterdroitsAjoutes, ParameterapplicationId, ParameteretatActivationGestionDroits, ParameterbusinessResult});
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    return;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("EnregistrerListeDroits");
        }
    }
    
    /// <summary>
    /// Reads the rights for one Application. It follows the same retry and Out copy-back steps as
    /// LireListeRoles.
    /// </summary>
    public virtual List<Droit> LireListeDroits(Application applicationsConcernees, out BusinessResult businessResult)
    {
        base.BeforeCall("LireListeDroits");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    businessResult = null;
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "LireListeDroits", new SingleChannelCallParameter[] {ParameterapplicationsConcernees, ParameterbusinessResult});
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    // The cast target is List<Droit>. A null returned object gives a null list
                    // rather than an exception.
                    return (List<Droit>)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeDroits");
        }
    }
    
    /// <summary>
    /// Identifies the feature by two strings, a module code and a feature code, under one
    /// Application. It returns the matching role identifiers as Guids.
    /// </summary>
    public virtual List<Guid> LireRolesLieAFonctionnalite(Application applicationsConcernee, string codeModuleApplicatif, string codeFonctionnalite, out BusinessResult br)
    {
        base.BeforeCall("LireRolesLieAFonctionnalite");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter ParameterapplicationsConcernee = new SingleChannelCallParameter(applicationsConcernee, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter ParametercodeModuleApplicatif = new SingleChannelCallParameter(codeModuleApplicatif, typeof(string), TypeEnum.None);
                    SingleChannelCallParameter ParametercodeFonctionnalite = new SingleChannelCallParameter(codeFonctionnalite, typeof(string), TypeEnum.None);
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    // The two code strings are positional and share the type string, so their
                    // order in this array must follow the signature.
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "LireRolesLieAFonctionnalite", new SingleChannelCallParameter[] {ParameterapplicationsConcernee, ParametercodeModuleApplicatif, ParametercodeFonctionnalite, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    return (List<Guid>)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("LireRolesLieAFonctionnalite");
        }
    }
    
    /// <summary>
    /// Sends the whole list of RecopieDroits entries in one call. The outcome is reported only
    /// through br.
    /// </summary>
    public virtual void CopierDroits(List<RecopieDroits> listeRecopieDroits, out BusinessResult br)
    {
        base.BeforeCall("CopierDroits");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter ParameterlisteRecopieDroits = new SingleChannelCallParameter(listeRecopieDroits, typeof(List<RecopieDroits>), TypeEnum.None);
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    // The result of this void operation is not read. Only br is copied back below.
                    this.CallMethod(typeof(IParametresDroitsService), "CopierDroits", new SingleChannelCallParameter[] {ParameterlisteRecopieDroits, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    return;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("CopierDroits");
        }
    }
    
    /// <summary>
    /// Returns a bool computed by the call. The BusinessResult comes back separately through br.
    /// </summary>
    public virtual bool GestionDesDroitsActivee(Application applicationConcernee, out BusinessResult br)
    {
        base.BeforeCall("GestionDesDroitsActivee");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter ParameterapplicationConcernee = new SingleChannelCallParameter(applicationConcernee, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "GestionDesDroitsActivee", new SingleChannelCallParameter[] {ParameterapplicationConcernee, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    // Unboxing a null object to bool throws NullReferenceException, and unboxing a
                    // non-bool box throws InvalidCastException. Both happen inside the try, so
                    // either goes to OnExceptionCall and may lead to a retry.
                    return (bool)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("GestionDesDroitsActivee");
        }
    }
    
    /// <summary>
    /// Takes one Droit and returns a bool, with the same unboxing on return as
    /// GestionDesDroitsActivee.
    /// </summary>
    public virtual bool DroitLieAUnUtilisateur(Droit droit, out BusinessResult br)
    {
        base.BeforeCall("DroitLieAUnUtilisateur");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter Parameterdroit = new SingleChannelCallParameter(droit, typeof(Droit), TypeEnum.None);
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    // The Droit is passed as input only (TypeEnum.None). Nothing is copied back
                    // into it after the call.
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "DroitLieAUnUtilisateur", new SingleChannelCallParameter[] {Parameterdroit, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    return (bool)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("DroitLieAUnUtilisateur");
        }
    }
    
    /// <summary>
    /// Takes one Application, returns nothing directly and reports only through br.
    /// </summary>
    public virtual void MiseEnCoherenceDroits(Application applicationsConcernees, out BusinessResult br)
{
        base.BeforeCall("MiseEnCoherenceDroits");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    // The result of CallMethod is discarded, as in the other void operations.
                    this.CallMethod(typeof(IParametresDroitsService), "MiseEnCoherenceDroits", new SingleChannelCallParameter[] {ParameterapplicationsConcernees, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    return;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("MiseEnCoherenceDroits");
        }
    }
    
    
    /// <summary>
    /// Has no out parameter. The status and the module list come back together inside one
    /// BusinessResult&lt;T&gt;, so there is nothing to reset before the call and nothing to copy
    /// back after it.
    /// </summary>
    public virtual BusinessResult<List<ModuleApplicatif>> LireListeModules(Application applicationsConcernees)
    {
        base.BeforeCall("LireListeModules");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    // The returned object is cast directly to the generic BusinessResult. A cast
                    // failure stays inside the try and is handed to OnExceptionCall.
                    return (BusinessResult<List<ModuleApplicatif>>)this.CallMethod(typeof(IParametresDroitsService), "LireListeModules", new SingleChannelCallParameter[] {ParameterapplicationsConcernees});
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeModules");
        }
    }
    
    /// <summary>
    /// Has the same shape as LireListeModules. Only the operation name string differs, so which
    /// module list comes back depends entirely on that name.
    /// </summary>
    public virtual BusinessResult<List<ModuleApplicatif>> LireListeTousModules(Application applicationsConcernees)
    {
        base.BeforeCall("LireListeTousModules");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    SingleChannelCallParameter ParameterapplicationsConcernees = new SingleChannelCallParameter(applicationsConcernees, typeof(Application), TypeEnum.None);
                    return (BusinessResult<List<ModuleApplicatif>>)this.CallMethod(typeof(IParametresDroitsService), "LireListeTousModules", new SingleChannelCallParameter[] {ParameterapplicationsConcernees});
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("LireListeTousModules");
        }
    }
    
    /// <summary>
    /// Takes a login string and a Droit and returns a bool, with br as the Out result.
    /// </summary>
    public virtual bool UtilisateurEstLieAuDroit(string loginUtilisateur, Droit droit, out BusinessResult br)
    {
        base.BeforeCall("UtilisateurEstLieAuDroit");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter ParameterloginUtilisateur = new SingleChannelCallParameter(loginUtilisateur, typeof(string), TypeEnum.None);
                    SingleChannelCallParameter Parameterdroit = new SingleChannelCallParameter(droit, typeof(Droit), TypeEnum.None);
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    // The login comes first and the Droit second in the array, matching the method
                    // signature.
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "UtilisateurEstLieAuDroit", new SingleChannelCallParameter[] {ParameterloginUtilisateur, Parameterdroit, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    return (bool)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("UtilisateurEstLieAuDroit");
        }
    }
    
    /// <summary>
    /// Takes the user identifier as codeUtilisateur, together with an Application. It returns a
    /// bool, unboxed in the same way as the other bool operations.
    /// </summary>
    public virtual bool UtilisateurEstLieApplication(string codeUtilisateur, Application application, out BusinessResult br)
    {
        base.BeforeCall("UtilisateurEstLieApplication");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    br = null;
                    SingleChannelCallParameter ParametercodeUtilisateur = new SingleChannelCallParameter(codeUtilisateur, typeof(string), TypeEnum.None);
                    SingleChannelCallParameter Parameterapplication = new SingleChannelCallParameter(application, typeof(Application), TypeEnum.None);
                    SingleChannelCallParameter Parameterbr = new SingleChannelCallParameter(br, typeof(BusinessResult), TypeEnum.Out);
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "UtilisateurEstLieApplication", new SingleChannelCallParameter[] {ParametercodeUtilisateur, Parameterapplication, Parameterbr});
                    br = (BusinessResult)Parameterbr.Value;
                    return (bool)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("UtilisateurEstLieApplication");
        }
    }

    /// <summary>
    /// Sends a list of role Guids and returns a bool, with the BusinessResult through an out
    /// parameter. This is the same information that ExisteUtilisateurAyantRoles returns wrapped in
    /// BusinessResult&lt;bool&gt;.
    /// </summary>
    public virtual bool ExisteUtilisateurAutreIndivAyantRoles(List<Guid> listeRoleId, out BusinessResult businessResult)
    {
        base.BeforeCall("ExisteUtilisateurAutreIndivAyantRoles");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    businessResult = null;
                    SingleChannelCallParameter ParameterlisteRoleId = new SingleChannelCallParameter(listeRoleId, typeof(List<Guid>), TypeEnum.None);
                    SingleChannelCallParameter ParameterbusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), TypeEnum.Out);
                    // The list goes as a single input argument of declared type List<Guid>, then
                    // the Out result.
                    object returnValue = this.CallMethod(typeof(IParametresDroitsService), "ExisteUtilisateurAutreIndivAyantRoles", new SingleChannelCallParameter[] {ParameterlisteRoleId, ParameterbusinessResult});
                    businessResult = (BusinessResult)ParameterbusinessResult.Value;
                    return (bool)returnValue;
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            base.AfterCall("ExisteUtilisateurAutreIndivAyantRoles");
        }
    }
    
    /// <summary>
    /// Returns BusinessResult&lt;bool&gt;, so the flag and the status come back in one object. No
    /// out parameter needs resetting on a retry.
    /// </summary>
    public virtual BusinessResult<bool> ExisteUtilisateurAyantRoles(List<Guid> listeRoleId)
    {
        base.BeforeCall("ExisteUtilisateurAyantRoles");
        try
        {
            int tryCount = 0;
            while (true)
            {
                try
                {
                    SingleChannelCallParameter ParameterlisteRoleId = new SingleChannelCallParameter(listeRoleId, typeof(List<Guid>), TypeEnum.None);
                    // The cast is to BusinessResult<bool>, not to bool. A null returned object
                    // therefore gives a null result instead of an unboxing exception.
                    return (BusinessResult<bool>)this.CallMethod(typeof(IParametresDroitsService), "ExisteUtilisateurAyantRoles", new SingleChannelCallParameter[] {ParameterlisteRoleId});
                }
                catch (Exception ex)
                {
                    if (base.OnExceptionCall(ex, tryCount++)) continue;
                    else throw;
                }
            }
        }
        finally
        {
            // AfterCall with the same name string closes the bracket opened by BeforeCall, on both
            // the return path and the exception path.
            base.AfterCall("ExisteUtilisateurAyantRoles");
        }
    }}
}

/*
 * Two adapters connect IVisaContratService and IVisaContratServiceDynamic_ForWCF in opposite
 * directions. VisaContratServiceDynamic_ForWCF_Adapter implements IVisaContratService on top of a
 * ServiceProxyBase typed on the WCF interface. VisaContratService_Adapter implements the WCF
 * interface on top of a StandardServiceStubBase typed on IVisaContratService. Every operation in
 * both classes has the same shape: call BeforeCall with the operation name, pass the arguments
 * unchanged to InnerInterface, and on any exception ask OnExceptionCall whether to try again.
 * AfterCall with the same name runs in a finally block. Neither class declares fields, so any
 * shared state is held by the bases.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;

// Ne pas modifier ce fichier car il est généré automatiquement

/// <summary>
/// Description de base pour PVisaContratService.
/// </summary>
public class VisaContratServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Contrat.IVisaContratServiceDynamic_ForWCF> , Lanlavik.Compta.ComptaGenerale.Contrat.IVisaContratService
{
    /// <summary>
    /// All four values go unchanged to ServiceProxyBase. The adapter does no setup of its own, so
    /// endpoint and configuration handling happen entirely in the base constructor.
    /// </summary>
    public VisaContratServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }

    /// <summary>
    /// Loads one VisaEntite by entity id, reference date and dossier. Every other method in both
    /// classes repeats the wrapper used here; only the hook name, the arguments and the return type
    /// differ.
    /// </summary>
    public virtual VisaEntite ChargerVisaContrat(Guid idEntite, DateTime dateReference, Guid dossierId, out BusinessResult businessResult)
    {
        // The same literal is passed to AfterCall in the finally block, so both hooks see the same
        // name. The strings are written out by hand and are not derived from the method, so
        // renaming the method leaves them as they are.
        this.BeforeCall("ChargerVisaContrat");

        // This outer try exists only for its finally. BeforeCall sits outside it, so if BeforeCall
        // throws, AfterCall is not run for that operation.
        try
        {
            // Counts earlier failures of this one call, starting at 0. It is local, so retries
            // never carry over from one operation or invocation to the next.
            int indexTry = 0;

            // The loop has no limit of its own. It ends only when the inner call returns or
            // OnExceptionCall returns false, so OnExceptionCall alone decides how many attempts
            // are made.
            while (true)
            {
                try
                {
                    // Each attempt resends the same three values. businessResult is assigned by
                    // the attempt that succeeds, and the method returns only from here.
                    return this.InnerInterface.ChargerVisaContrat( idEntite,  dateReference,  dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    // OnExceptionCall gets the exception and the number of earlier failures, and
                    // true means call again. Example: true for indexTry 0, then false for indexTry
                    // 1, gives two inner calls, and the second exception propagates.
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
                    }
                    else
                    {
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the failure raised by InnerInterface, not one
                        // raised by this adapter.
                        throw;
                    }
                }
            }
        }
        finally 
        {
            // Runs after a successful return and after the final rethrow alike, so each BeforeCall
            // that completed is matched by exactly one AfterCall.
            this.AfterCall("ChargerVisaContrat");
        }
    }

    /// <summary>
    /// Same wrapper, taking an entity and a dossier but no date. Which visa counts as the latest is
    /// decided by the inner service, not here.
    /// </summary>
    public virtual VisaEntite ChargerDernierVisaContrat(Guid idEntite, Guid dossierId, out BusinessResult businessResult)
    {
        this.BeforeCall("ChargerDernierVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.ChargerDernierVisaContrat( idEntite,  dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("ChargerDernierVisaContrat");
        }
    }

    /// <summary>
    /// The whole contract list and the working visa go through in one call. A retry therefore
    /// resends the entire list together with visaTravail, and the list of VisaEntite returned comes
    /// from the successful attempt.
    /// </summary>
    public virtual List<VisaEntite> EnregistrerListeVisaContrat(List<Contrat> listContrat, VisaEntite visaTravail, out BusinessResult businessResult)
    {
        this.BeforeCall("EnregistrerListeVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.EnregistrerListeVisaContrat( listContrat,  visaTravail,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("EnregistrerListeVisaContrat");
        }
    }

    /// <summary>
    /// The contract list, the closing information and the module visa are passed as they are. The
    /// VisaModule returned is the inner call's result, not the visaModule argument.
    /// </summary>
    public virtual VisaModule EnregistrerVisaModuleContrat(List<Contrat> listContrat, IEnumerable<InfoClotureContrat> listInfoClotureContrat, VisaModule visaModule, out BusinessResult businessResult)
    {
        this.BeforeCall("EnregistrerVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.EnregistrerVisaModuleContrat( listContrat,  listInfoClotureContrat,  visaModule,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("EnregistrerVisaModuleContrat");
        }
    }

    /// <summary>
    /// businessResult is an out parameter here, as in the other operations.
    /// </summary>
    public virtual void EnregistrerVisaModuleSeulContrat(VisaModule visa, out BusinessResult businessResult)
    {
        this.BeforeCall("EnregistrerVisaModuleSeulContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    this.InnerInterface.EnregistrerVisaModuleSeulContrat( visa,  out businessResult);
                    // For a void operation, this return is what leaves the retry loop. Without it,
                    // a successful call would be made again on the next pass.
                    return;
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("EnregistrerVisaModuleSeulContrat");
        }
    }

    /// <summary>
    /// Loads a module visa by reference date and dossier, using the same retry wrapper as the
    /// entity loads.
    /// </summary>
    public virtual VisaModule ChargerVisaModuleContrat(DateTime dateReference, Guid dossierId, out BusinessResult businessResult)
    {
        this.BeforeCall("ChargerVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.ChargerVisaModuleContrat( dateReference,  dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("ChargerVisaModuleContrat");
        }
    }

    /// <summary>
    /// Single-contract counterpart of EnregistrerListeVisaContrat: one Contrat and the working visa
    /// go in, and one VisaEntite comes back.
    /// </summary>
    public virtual VisaEntite EnregistrerVisaContrat(Contrat contrat, VisaEntite visaTravail, out BusinessResult businessResult)
    {
        this.BeforeCall("EnregistrerVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.EnregistrerVisaContrat( contrat,  visaTravail,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("EnregistrerVisaContrat");
        }
    }

    /// <summary>
    /// Takes only the dossier id, so any choice of which module visa comes back is made by the
    /// inner call.
    /// </summary>
    public virtual VisaModule ChargerDernierVisaModule(Guid dossierId, out BusinessResult businessResult)
    {
        this.BeforeCall("ChargerDernierVisaModule");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.ChargerDernierVisaModule( dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("ChargerDernierVisaModule");
        }
    }

    /// <summary>
    /// The inner bool is returned as it is. A false result completes normally and causes no retry,
    /// because only exceptions reach OnExceptionCall.
    /// </summary>
    public virtual bool AnnulerVisaContrat(VisaEntite visaContrat, out BusinessResult businessResult)
    {
        this.BeforeCall("AnnulerVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.AnnulerVisaContrat( visaContrat,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("AnnulerVisaContrat");
        }
    }

    /// <summary>
    /// The only operation here without an out parameter: its BusinessResult is the return value
    /// instead. Retry handling is unchanged.
    /// </summary>
    public virtual BusinessResult AnnulerTousLesVisaModuleContrat(Guid dossierId)
    {
        this.BeforeCall("AnnulerTousLesVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return this.InnerInterface.AnnulerTousLesVisaModuleContrat( dossierId);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("AnnulerTousLesVisaModuleContrat");
        }
    }

    public virtual void EnregistrerCommentaireVisaModuleContrat(VisaModule visaModule, out BusinessResult businessResult)
    {
        this.BeforeCall("EnregistrerCommentaireVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    this.InnerInterface.EnregistrerCommentaireVisaModuleContrat( visaModule,  out businessResult);
                    // As in EnregistrerVisaModuleSeulContrat, this explicit return ends the loop
                    // after a successful void call.
                    return;
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            this.AfterCall("EnregistrerCommentaireVisaModuleContrat");
        }
    }

}
}

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;

// Ne pas modifier ce fichier car il est généré automatiquement

/// <summary>
/// Description de base pour VisaContratService.
/// </summary>
public class VisaContratService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Contrat.IVisaContratService>, Lanlavik.Compta.ComptaGenerale.Contrat.IVisaContratServiceDynamic_ForWCF
{
    /// <summary>
    /// VisaContratService_Adapter mirrors the proxy adapter method for method, with the interfaces
    /// swapped: calls arrive through IVisaContratServiceDynamic_ForWCF and go to InnerInterface
    /// from StandardServiceStubBase. The only textual difference is that BeforeCall, AfterCall and
    /// InnerInterface are written without "this.", which resolves to the same inherited members.
    /// </summary>
    public virtual VisaEntite ChargerVisaContrat( Guid idEntite,  DateTime dateReference,  Guid dossierId,  out BusinessResult businessResult)
    {
        // Called outside the try, as on the proxy side, so an exception from BeforeCall skips
        // AfterCall.
        BeforeCall("ChargerVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    // A retried attempt resends idEntite, dateReference and dossierId unchanged.
                    return InnerInterface.ChargerVisaContrat( idEntite,  dateReference,  dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    // Same rule as the proxy side: true for the current indexTry means call again.
                    // Example: true for 0, 1 and 2, then false for 3, gives four attempts before
                    // the fourth exception propagates.
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
                    }
                    else
                    {
                        // Rethrows the original exception with its stack trace once
                        // OnExceptionCall declines a further attempt.
                        throw;
                    }
                }
            }
        }
        finally 
        {
            // Runs on every exit from the try, including the rethrow, so the hooks stay paired.
            AfterCall("ChargerVisaContrat");
        }
    }

    /// <summary>
    /// Same wrapper for the latest entity visa, taking no date.
    /// </summary>
    public virtual VisaEntite ChargerDernierVisaContrat( Guid idEntite,  Guid dossierId,  out BusinessResult businessResult)
    {
        BeforeCall("ChargerDernierVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.ChargerDernierVisaContrat( idEntite,  dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("ChargerDernierVisaContrat");
        }
    }

    /// <summary>
    /// A retry resends the full contract list and visaTravail together.
    /// </summary>
    public virtual List<VisaEntite> EnregistrerListeVisaContrat( List<Contrat> listContrat,  VisaEntite visaTravail,  out BusinessResult businessResult)
    {
        BeforeCall("EnregistrerListeVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.EnregistrerListeVisaContrat( listContrat,  visaTravail,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("EnregistrerListeVisaContrat");
        }
    }

    /// <summary>
    /// listInfoClotureContrat is forwarded as the same IEnumerable on every attempt, and the inner
    /// call's VisaModule is what comes back.
    /// </summary>
    public virtual VisaModule EnregistrerVisaModuleContrat( List<Contrat> listContrat,  IEnumerable<InfoClotureContrat> listInfoClotureContrat,  VisaModule visaModule,  out BusinessResult businessResult)
    {
        BeforeCall("EnregistrerVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.EnregistrerVisaModuleContrat( listContrat,  listInfoClotureContrat,  visaModule,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("EnregistrerVisaModuleContrat");
        }
    }

    /// <summary>
    /// businessResult is out here, as in the other operations.
    /// </summary>
    public virtual void EnregistrerVisaModuleSeulContrat( VisaModule visa,  out BusinessResult businessResult)
    {
        // The hook name must be changed by hand together with the one in the finally block if the
        // operation is renamed.
        BeforeCall("EnregistrerVisaModuleSeulContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    InnerInterface.EnregistrerVisaModuleSeulContrat( visa,  out businessResult);
                    // Leaves the loop after a successful void call; without it the inner call
                    // would repeat.
                    return;
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("EnregistrerVisaModuleSeulContrat");
        }
    }

    /// <summary>
    /// Loads a module visa by reference date and dossier through the same wrapper.
    /// </summary>
    public virtual VisaModule ChargerVisaModuleContrat( DateTime dateReference,  Guid dossierId,  out BusinessResult businessResult)
    {
        BeforeCall("ChargerVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.ChargerVisaModuleContrat( dateReference,  dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("ChargerVisaModuleContrat");
        }
    }

    /// <summary>
    /// Single-contract save: one Contrat and the working visa in, one VisaEntite out.
    /// </summary>
    public virtual VisaEntite EnregistrerVisaContrat( Contrat contrat,  VisaEntite visaTravail,  out BusinessResult businessResult)
    {
        BeforeCall("EnregistrerVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.EnregistrerVisaContrat( contrat,  visaTravail,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("EnregistrerVisaContrat");
        }
    }

    /// <summary>
    /// Only the dossier id is passed; the module visa returned comes entirely from the inner call.
    /// </summary>
    public virtual VisaModule ChargerDernierVisaModule( Guid dossierId,  out BusinessResult businessResult)
    {
        BeforeCall("ChargerDernierVisaModule");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.ChargerDernierVisaModule( dossierId,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("ChargerDernierVisaModule");
        }
    }

    /// <summary>
    /// A false return is passed back as is and triggers no retry; only exceptions do.
    /// </summary>
    public virtual bool AnnulerVisaContrat( VisaEntite visaContrat,  out BusinessResult businessResult)
    {
        BeforeCall("AnnulerVisaContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.AnnulerVisaContrat( visaContrat,  out businessResult);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("AnnulerVisaContrat");
        }
    }

    /// <summary>
    /// Returns its BusinessResult directly rather than through an out parameter.
    /// </summary>
    public virtual BusinessResult AnnulerTousLesVisaModuleContrat( Guid dossierId)
    {
        BeforeCall("AnnulerTousLesVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    return InnerInterface.AnnulerTousLesVisaModuleContrat( dossierId);
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("AnnulerTousLesVisaModuleContrat");
        }
    }

    public virtual void EnregistrerCommentaireVisaModuleContrat( VisaModule visaModule,  out BusinessResult businessResult)
    {
        BeforeCall("EnregistrerCommentaireVisaModuleContrat");

        try
        {
            int indexTry = 0;

            while (true)
            {
                try
                {
                    InnerInterface.EnregistrerCommentaireVisaModuleContrat( visaModule,  out businessResult);
                    // Ends the retry loop once the void inner call succeeds.
                    return;
                }
                catch (System.Exception ex)
                {
                    if (this.OnExceptionCall(ex, indexTry))
                    {
                        indexTry++;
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
            AfterCall("EnregistrerCommentaireVisaModuleContrat");
        }
    }

}
}

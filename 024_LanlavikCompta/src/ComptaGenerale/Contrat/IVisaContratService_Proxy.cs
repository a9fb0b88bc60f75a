/*
 * Implements IVisaContratService on the client side by sending each call to the remote operation
 * of the same name through the base class's CallMethod. Each argument is wrapped together with its
 * declared type, and where the interface has one, an Out slot carries the BusinessResult. Results
 * come back as object and are cast to the interface's return type. Per-call setup, teardown and
 * the retry decision all sit in the base class hooks, and the proxy holds no state beyond what its
 * constructor hands to the base.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using System.Collections.Generic;
using System;
using Data = Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
  /// <summary>
  /// Client proxy for IVisaContratService. Every operation has the same shape: BeforeCall, then a
  /// retry loop around CallMethod, then AfterCall in a finally block. The operation name string
  /// appears three times per method, so keep all three in step when renaming.
  /// </summary>
  public class IVisaContratService_Proxy : SingleChannelProxyBase, IVisaContratService, IServiceBase
  {
    /// <summary>
    /// All three dependencies go straight to SingleChannelProxyBase. This class adds no fields, so
    /// each method's behaviour depends only on its arguments and the base class.
    /// </summary>
    public IVisaContratService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
    {
    }

    /// <summary>
    /// The three inputs are wrapped in the same order as they appear in the signature, followed by
    /// the out slot. Adding or moving a parameter means changing the CallMethod argument list to
    /// match.
    /// </summary>
    public virtual global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerVisaContrat(Guid idEntite, DateTime dateReference, Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      // BeforeCall runs once per invocation, not once per attempt. All retries happen between it
      // and AfterCall.
      base.BeforeCall("ChargerVisaContrat");
      try
      {
        // Counts the failed attempts so far and is passed to OnExceptionCall, so the first failure
        // is reported with 0 and the second with 1. The loop has no limit of its own. It ends only
        // on success or when OnExceptionCall returns false.
        int i = 0;
        while (true)
        {
          try
          {
            // This is reset on every attempt, so a retry never starts from a value left by an
            // earlier failed attempt.
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            // Because of the Out modifier, the value given here is only a placeholder. The
            // server's result is read from _businessResult_.Value after CallMethod returns.
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            object result = base.CallMethod(typeof(IVisaContratService), "ChargerVisaContrat", new SingleChannelCallParameter(idEntite, typeof(Guid)), new SingleChannelCallParameter(dateReference, typeof(DateTime)), new SingleChannelCallParameter(dossierId, typeof(Guid)), _businessResult_);
            // This is read back only after CallMethod returns. If CallMethod throws,
            // businessResult keeps its default.
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            // The cast is inside the try, so an invalid cast goes to OnExceptionCall like a call
            // failure and may be retried.
            return (global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite) result;
          }
          catch (Exception ex)
          {
            // OnExceptionCall decides whether to retry. When it returns false, throw; rethrows the
            // original exception with its stack trace.
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        // This runs exactly once per invocation, whether the call succeeded or the last failure is
        // being rethrown.
        base.AfterCall("ChargerVisaContrat");
      }
    }

    /// <summary>
    /// Same flow as ChargerVisaContrat but with no reference date, so only idEntite and dossierId
    /// are sent ahead of the out slot.
    /// </summary>
    public virtual global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerDernierVisaContrat(Guid idEntite, Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      // BeforeCall receives only the operation name, never the arguments, so anything it does
      // cannot depend on idEntite or dossierId.
      base.BeforeCall("ChargerDernierVisaContrat");
      try
      {
        // The counter is fresh for each invocation, so attempts never carry over between calls.
        // The third failure of this call reaches OnExceptionCall with 2, even if an earlier call
        // also retried.
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            // Each wrapper carries the declared type, so a Guid travels with typeof(Guid) even
            // though it is boxed into object on its way into CallMethod.
            object result = base.CallMethod(typeof(IVisaContratService), "ChargerDernierVisaContrat", new SingleChannelCallParameter(idEntite, typeof(Guid)), new SingleChannelCallParameter(dossierId, typeof(Guid)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            return (global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite) result;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ChargerDernierVisaContrat");
      }
    }

    /// <summary>
    /// Sends the whole list and the working visa as one call, and gets back a list of visas rather
    /// than a single one.
    /// </summary>
    public virtual global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> EnregistrerListeVisaContrat(List<Contrat> listContrat, global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("EnregistrerListeVisaContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            // The wrapper is rebuilt on each attempt, so a Value left over from a failed attempt
            // is never read by the next one.
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            // A retry sends the whole listContrat and visaTravail again.
            object result = base.CallMethod(typeof(IVisaContratService), "EnregistrerListeVisaContrat", new SingleChannelCallParameter(listContrat, typeof(List<Contrat>)), new SingleChannelCallParameter(visaTravail, typeof(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            // A list is a reference type, so a null result casts to a null list without throwing.
            // This differs from the bool unboxing in AnnulerVisaContrat, where a null result
            // becomes an exception and possibly a retry.
            return (global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite>) result;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("EnregistrerListeVisaContrat");
      }
    }

    /// <summary>
    /// listInfoClotureContrat is declared to the channel as IEnumerable&lt;InfoClotureContrat&gt;,
    /// the interface type, not whatever concrete collection the caller passes.
    /// </summary>
    public virtual global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule EnregistrerVisaModuleContrat(List<Contrat> listContrat, IEnumerable<InfoClotureContrat> listInfoClotureContrat, global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("EnregistrerVisaModuleContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            // There are three inputs plus the out slot, in signature order, so the module visa is
            // the last argument before businessResult.
            object result = base.CallMethod(typeof(IVisaContratService), "EnregistrerVisaModuleContrat", new SingleChannelCallParameter(listContrat, typeof(List<Contrat>)), new SingleChannelCallParameter(listInfoClotureContrat, typeof(IEnumerable<InfoClotureContrat>)), new SingleChannelCallParameter(visaModule, typeof(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            return (global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule) result;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("EnregistrerVisaModuleContrat");
      }
    }

    /// <summary>
    /// The only input is the module visa. Success is signalled purely through businessResult, since
    /// there is no return value to inspect.
    /// </summary>
    public virtual void EnregistrerVisaModuleSeulContrat(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visa, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("EnregistrerVisaModuleSeulContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            // Whatever CallMethod returns is dropped, so on success businessResult is the only
            // output.
            base.CallMethod(typeof(IVisaContratService), "EnregistrerVisaModuleSeulContrat", new SingleChannelCallParameter(visa, typeof(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            // There is no return value, so break is the only way out of the retry loop on success.
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("EnregistrerVisaModuleSeulContrat");
      }
    }

    /// <summary>
    /// Takes a reference date and a dossier but no entity id, and returns a VisaModule rather than
    /// a VisaEntite.
    /// </summary>
    public virtual global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerVisaModuleContrat(DateTime dateReference, Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("ChargerVisaModuleContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            object result = base.CallMethod(typeof(IVisaContratService), "ChargerVisaModuleContrat", new SingleChannelCallParameter(dateReference, typeof(DateTime)), new SingleChannelCallParameter(dossierId, typeof(Guid)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            return (global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule) result;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ChargerVisaModuleContrat");
      }
    }

    /// <summary>
    /// Single-contract counterpart of EnregistrerListeVisaContrat: one Contrat goes in, wrapped as
    /// typeof(Contrat), and one VisaEntite comes back instead of a list.
    /// </summary>
    public virtual global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite EnregistrerVisaContrat(Contrat contrat, global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("EnregistrerVisaContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            // visaTravail is declared as typeof(VisaEntite), whatever the runtime type of the
            // object passed in.
            object result = base.CallMethod(typeof(IVisaContratService), "EnregistrerVisaContrat", new SingleChannelCallParameter(contrat, typeof(Contrat)), new SingleChannelCallParameter(visaTravail, typeof(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            return (global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite) result;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("EnregistrerVisaContrat");
      }
    }

    /// <summary>
    /// The smallest call in the class, with dossierId alone ahead of the out slot. The operation
    /// name has no "Contrat" suffix, so it must be spelled exactly like this in all three places.
    /// </summary>
    public virtual global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerDernierVisaModule(Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("ChargerDernierVisaModule");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            object result = base.CallMethod(typeof(IVisaContratService), "ChargerDernierVisaModule", new SingleChannelCallParameter(dossierId, typeof(Guid)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            return (global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule) result;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ChargerDernierVisaModule");
      }
    }

    /// <summary>
    /// Returns the service's boolean answer, while businessResult carries the detailed outcome
    /// alongside it.
    /// </summary>
    public virtual bool AnnulerVisaContrat(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaContrat, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("AnnulerVisaContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            object result = base.CallMethod(typeof(IVisaContratService), "AnnulerVisaContrat", new SingleChannelCallParameter(visaContrat, typeof(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            // This unboxes the result. A null result throws here, and since that happens inside
            // the try, it goes to OnExceptionCall as well.
            return (bool) result;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("AnnulerVisaContrat");
      }
    }

    /// <summary>
    /// The only method with no out parameter, so there is nothing to reset and no _businessResult_
    /// wrapper. The call's result is the BusinessResult itself.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult AnnulerTousLesVisaModuleContrat(Guid dossierId)
    {
      base.BeforeCall("AnnulerTousLesVisaModuleContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // The BusinessResult comes back as the return value rather than through an out
            // parameter.
            return (global::Lanlavik.Data.BusinessResult) base.CallMethod(typeof(IVisaContratService), "AnnulerTousLesVisaModuleContrat", new SingleChannelCallParameter(dossierId, typeof(Guid)));
          }
          catch (Exception ex)
          {
            // When OnExceptionCall returns false, the exception propagates and the caller gets no
            // BusinessResult at all. Failures here therefore show up as exceptions, not as a
            // result object.
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("AnnulerTousLesVisaModuleContrat");
      }
    }

    /// <summary>
    /// Same shape as EnregistrerVisaModuleSeulContrat: a single VisaModule goes in, nothing is
    /// returned, and the outcome travels only in businessResult.
    /// </summary>
    public virtual void EnregistrerCommentaireVisaModuleContrat(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out global::Lanlavik.Data.BusinessResult businessResult)
    {
      base.BeforeCall("EnregistrerCommentaireVisaModuleContrat");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            businessResult = default(global::Lanlavik.Data.BusinessResult);
            var _businessResult_ = new SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
            // The return value of CallMethod is ignored. Only the out businessResult is taken from
            // the call.
            base.CallMethod(typeof(IVisaContratService), "EnregistrerCommentaireVisaModuleContrat", new SingleChannelCallParameter(visaModule, typeof(global::Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule)), _businessResult_);
            businessResult = (global::Lanlavik.Data.BusinessResult)_businessResult_.Value;
            break;
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("EnregistrerCommentaireVisaModuleContrat");
      }
    }
  }
}

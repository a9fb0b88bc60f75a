/*
 * Implements IRapprochementService on the client side by forwarding each of its twelve operations
 * through the single-channel call machinery of SingleChannelProxyBase. Each method brackets its
 * work between BeforeCall and AfterCall with the operation's name. Inside that bracket it wraps
 * each argument in a SingleChannelCallParameter carrying its declared type, hands the interface
 * type, operation name and argument array to CallMethod, and casts the returned object to the
 * declared result type. A failure in an attempt is given to OnExceptionCall along with a per-call
 * failure count: a true answer starts another attempt and a false one rethrows. This class keeps
 * no fields of its own between calls.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements
{
  using System;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.ServiceModel.Runtime.Proxies;
  
  
  public class IRapprochementService_Proxy : SingleChannelProxyBase, IRapprochementService
  {
    
    /// <summary>
    /// Hands all three arguments straight to the base constructor; nothing else is set up here.
    /// </summary>
    public IRapprochementService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
        base(caller, serviceProvider, clientContext)
    {
    }
    
    /// <summary>
    /// Returns a nullable date wrapped in BusinessResult; what a null or a date means is up to the
    /// service, since this proxy only casts the returned object.
    /// </summary>
    public virtual BusinessResult<System.Nullable<DateTime>> EstMouvementLieARapprochementTva(System.Guid idMouvement, System.Guid idDossier)
    {
      // BeforeCall runs outside the try, so if it throws, the AfterCall in the finally is never
      // reached. Once it has returned, AfterCall runs exactly once, however many attempts follow.
      this.BeforeCall("EstMouvementLieARapprochementTva");
      try
      {
        // Counts failed attempts for this call only, starting at zero, so the first failure is
        // reported as 0. Example: attempt one fails and OnExceptionCall(e, 0) returns true, so the
        // count becomes 1 and the loop tries again. Attempt two fails and OnExceptionCall(e, 1)
        // returns false, so the exception is rethrown.
        int errorCount = 0;
        // Has no exit condition of its own; it ends only by a successful return or a rethrow, so
        // the number of attempts is decided entirely by OnExceptionCall.
        for (;;)
        {
          try
          {
            // Parameters are rebuilt inside the try on each attempt from the same argument values.
            // The declared type is given explicitly rather than read from the value, so a type
            // stays attached even when the value is null.
            SingleChannelCallParameter paramidMouvement = new SingleChannelCallParameter(idMouvement, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramidDossier = new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            // The cast is inside the try, so a returned object of the wrong type raises an
            // InvalidCastException that goes through the same OnExceptionCall decision as any
            // other failure. The name string and the array order are what tie this call to the
            // interface member, so both must follow its signature.
            return ((BusinessResult<System.Nullable<DateTime>>)(this.CallMethod(typeof(IRapprochementService), "EstMouvementLieARapprochementTva", new SingleChannelCallParameter[] {
                        paramidMouvement,
                        paramidDossier})));
          }
          catch (Exception exception)
          {
            // OnExceptionCall chooses between another attempt and giving up, seeing both the
            // exception and how many failures came before it in this call.
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
            }
            else
            {
              // A bare throw rethrows the caught exception with its stack trace intact instead of
              // wrapping it.
              throw;
            }
          }
        }
      }
      finally
      {
        // Runs after the final return or rethrow with the same name that was passed to BeforeCall,
        // so the two hooks stay paired.
        this.AfterCall("EstMouvementLieARapprochementTva");
      }
    }
    
    /// <summary>
    /// Takes two Guid ids and returns a BusinessResult with no payload. It is distinct from
    /// SupprimerRapprochementTVA below, which takes a dossier id and a list of movement ids, so the
    /// two near-identical name strings must not be swapped.
    /// </summary>
    public virtual BusinessResult SupprimerRapprochementsTVA(System.Guid dossierId, System.Guid declarationTVAId)
    {
      this.BeforeCall("SupprimerRapprochementsTVA");
      try
      {
        // Reset on each public call, not kept per proxy instance, so failures from an earlier call
        // never count against this one.
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramdeclarationTVAId = new SingleChannelCallParameter(declarationTVAId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            return ((BusinessResult)(this.CallMethod(typeof(IRapprochementService), "SupprimerRapprochementsTVA", new SingleChannelCallParameter[] {
                        paramdossierId,
                        paramdeclarationTVAId})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("SupprimerRapprochementsTVA");
      }
    }
    
    /// <summary>
    /// Passes the whole list as one argument; an empty or null list is forwarded as given, with no
    /// check here.
    /// </summary>
    public virtual BusinessResult SupprimerRapprochementTVA(System.Guid idDossier, System.Collections.Generic.List<System.Guid> listeMouvementId)
    {
      this.BeforeCall("SupprimerRapprochementTVA");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramidDossier = new SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            // A null list still travels with the List<Guid> type supplied here.
            SingleChannelCallParameter paramlisteMouvementId = new SingleChannelCallParameter(listeMouvementId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
            return ((BusinessResult)(this.CallMethod(typeof(IRapprochementService), "SupprimerRapprochementTVA", new SingleChannelCallParameter[] {
                        paramidDossier,
                        paramlisteMouvementId})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("SupprimerRapprochementTVA");
      }
    }
    
    /// <summary>
    /// The whole list of Rapprochement objects is sent as one parameter in one call; nothing here
    /// splits the list or inspects its items.
    /// </summary>
    public virtual BusinessResult ModifierSoldeCalculeRapprochement(System.Collections.Generic.List<Rapprochements.Pointages.Rapprochement> listeRapprochement)
    {
      this.BeforeCall("ModifierSoldeCalculeRapprochement");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramlisteRapprochement = new SingleChannelCallParameter(listeRapprochement, typeof(System.Collections.Generic.List<Rapprochements.Pointages.Rapprochement>), SingleChannelCallParameterModifier.None);
            return ((BusinessResult)(this.CallMethod(typeof(IRapprochementService), "ModifierSoldeCalculeRapprochement", new SingleChannelCallParameter[] {
                        paramlisteRapprochement})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("ModifierSoldeCalculeRapprochement");
      }
    }
    
    /// <summary>
    /// Adds an IntervalDate argument to the parameters of ChargerListePointage; the interval is
    /// forwarded as is and no range is validated here.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.List<Rapprochements.Pointages.Rapprochement>> ChargerListePointageParDateConsultation(System.Guid dossierId, System.Guid compteId, Common.IntervalDate intervalleDateConsultation)
    {
      this.BeforeCall("ChargerListePointageParDateConsultation");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramcompteId = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramintervalleDateConsultation = new SingleChannelCallParameter(intervalleDateConsultation, typeof(Common.IntervalDate), SingleChannelCallParameterModifier.None);
            // The three parameters must stay in the order dossier, compte, interval to match the
            // signature.
            return ((BusinessResult<System.Collections.Generic.List<Rapprochements.Pointages.Rapprochement>>)(this.CallMethod(typeof(IRapprochementService), "ChargerListePointageParDateConsultation", new SingleChannelCallParameter[] {
                        paramdossierId,
                        paramcompteId,
                        paramintervalleDateConsultation})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("ChargerListePointageParDateConsultation");
      }
    }
    
    /// <summary>
    /// Whatever list comes back inside the BusinessResult, empty or null included, is returned
    /// unchanged, since the proxy only casts.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.List<Rapprochements.Pointages.Rapprochement>> ChargerListePointage(System.Guid dossierId, System.Guid compteId)
    {
      this.BeforeCall("ChargerListePointage");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramcompteId = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            return ((BusinessResult<System.Collections.Generic.List<Rapprochements.Pointages.Rapprochement>>)(this.CallMethod(typeof(IRapprochementService), "ChargerListePointage", new SingleChannelCallParameter[] {
                        paramdossierId,
                        paramcompteId})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("ChargerListePointage");
      }
    }
    
    /// <summary>
    /// Sends a list of movement ids and receives a list of Guids back; the cast checks only the
    /// outer BusinessResult type, not the items.
    /// </summary>
    public virtual BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdMouvementPointe(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeMouvementId)
    {
      this.BeforeCall("ChargerListeIdMouvementPointe");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramlisteMouvementId = new SingleChannelCallParameter(listeMouvementId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
            return ((BusinessResult<System.Collections.Generic.List<System.Guid>>)(this.CallMethod(typeof(IRapprochementService), "ChargerListeIdMouvementPointe", new SingleChannelCallParameter[] {
                        paramdossierId,
                        paramlisteMouvementId})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("ChargerListeIdMouvementPointe");
      }
    }
    
    /// <summary>
    /// compteId is the only optional id here. When it has no value, the boxed argument is null and
    /// the Nullable&lt;Guid&gt; type given below is all that describes it.
    /// </summary>
    public virtual BusinessResult SupprimerPointage(System.Guid dossierId, System.Nullable<System.Guid> compteId, System.Guid rapprochementId, System.DateTime dateRapprochement)
    {
      this.BeforeCall("SupprimerPointage");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramcompteId = new SingleChannelCallParameter(compteId, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramrapprochementId = new SingleChannelCallParameter(rapprochementId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramdateRapprochement = new SingleChannelCallParameter(dateRapprochement, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
            // Four parameters in signature order: dossier, compte, rapprochement, date.
            return ((BusinessResult)(this.CallMethod(typeof(IRapprochementService), "SupprimerPointage", new SingleChannelCallParameter[] {
                        paramdossierId,
                        paramcompteId,
                        paramrapprochementId,
                        paramdateRapprochement})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("SupprimerPointage");
      }
    }
    
    /// <summary>
    /// Sends one Rapprochement object; EnregistrerPointageEntete has the same parameter list and is
    /// told apart only by its operation name.
    /// </summary>
    public virtual BusinessResult ModifierPointage(Rapprochements.Pointages.Rapprochement rapprochement)
    {
      this.BeforeCall("ModifierPointage");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramrapprochement = new SingleChannelCallParameter(rapprochement, typeof(Rapprochements.Pointages.Rapprochement), SingleChannelCallParameterModifier.None);
            return ((BusinessResult)(this.CallMethod(typeof(IRapprochementService), "ModifierPointage", new SingleChannelCallParameter[] {
                        paramrapprochement})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("ModifierPointage");
      }
    }
    
    /// <summary>
    /// Both compteId and datePointage are nullable, so either may be sent as null with its declared
    /// type, while dossierId and mouvementId always carry a value.
    /// </summary>
    public virtual BusinessResult ModifierPointageTva(System.Guid dossierId, System.Guid mouvementId, System.Nullable<System.Guid> compteId, System.Nullable<System.DateTime> datePointage)
    {
      this.BeforeCall("ModifierPointageTva");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramdossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter parammouvementId = new SingleChannelCallParameter(mouvementId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramcompteId = new SingleChannelCallParameter(compteId, typeof(System.Nullable<System.Guid>), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramdatePointage = new SingleChannelCallParameter(datePointage, typeof(System.Nullable<System.DateTime>), SingleChannelCallParameterModifier.None);
            return ((BusinessResult)(this.CallMethod(typeof(IRapprochementService), "ModifierPointageTva", new SingleChannelCallParameter[] {
                        paramdossierId,
                        parammouvementId,
                        paramcompteId,
                        paramdatePointage})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("ModifierPointageTva");
      }
    }
    
    /// <summary>
    /// This is the only operation here returning BusinessResult&lt;bool&gt;. Its two id lists have
    /// the same type List&lt;Guid&gt;, so swapping them would still compile and would pass each
    /// list into the other's slot.
    /// </summary>
    public virtual BusinessResult<bool> EnregistrerPointage(Rapprochements.Pointages.Rapprochement rapprochement, System.Collections.Generic.List<System.Guid> listeNouveauMvtPointeId, System.Collections.Generic.List<System.Guid> listeMvtASupprimerId)
    {
      this.BeforeCall("EnregistrerPointage");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramrapprochement = new SingleChannelCallParameter(rapprochement, typeof(Rapprochements.Pointages.Rapprochement), SingleChannelCallParameterModifier.None);
            SingleChannelCallParameter paramlisteNouveauMvtPointeId = new SingleChannelCallParameter(listeNouveauMvtPointeId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
            // Order in the array below is rapprochement, then new ids, then ids to remove,
            // matching the signature.
            SingleChannelCallParameter paramlisteMvtASupprimerId = new SingleChannelCallParameter(listeMvtASupprimerId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
            return ((BusinessResult<bool>)(this.CallMethod(typeof(IRapprochementService), "EnregistrerPointage", new SingleChannelCallParameter[] {
                        paramrapprochement,
                        paramlisteNouveauMvtPointeId,
                        paramlisteMvtASupprimerId})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        this.AfterCall("EnregistrerPointage");
      }
    }
    
    /// <summary>
    /// Uses the same Rapprochement argument type as ModifierPointage and EnregistrerPointage, but
    /// goes out under its own operation name.
    /// </summary>
    public virtual BusinessResult EnregistrerPointageEntete(Rapprochements.Pointages.Rapprochement rapprochement)
    {
      this.BeforeCall("EnregistrerPointageEntete");
      try
      {
        int errorCount = 0;
        for (;;)
        {
          try
          {
            SingleChannelCallParameter paramrapprochement = new SingleChannelCallParameter(rapprochement, typeof(Rapprochements.Pointages.Rapprochement), SingleChannelCallParameterModifier.None);
            return ((BusinessResult)(this.CallMethod(typeof(IRapprochementService), "EnregistrerPointageEntete", new SingleChannelCallParameter[] {
                        paramrapprochement})));
          }
          catch (Exception exception)
          {
            if (this.OnExceptionCall(exception, errorCount))
            {
              errorCount = (errorCount + 1);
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
        // Closes the bracket opened by BeforeCall for this operation on each exit path that
        // follows BeforeCall's return.
        this.AfterCall("EnregistrerPointageEntete");
      }
    }
  }
}

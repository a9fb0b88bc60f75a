/*
 * Exposes IDroitCollaboratifService by forwarding each call through the SingleChannelProxyBase it
 * extends. Every argument is wrapped in a SingleChannelCallParameter together with its declared
 * type. CallMethod then receives the contract type, the operation name as a string and those
 * parameters. Each method runs BeforeCall, then a loop that repeats the call for as long as
 * OnExceptionCall accepts the failure, then AfterCall in a finally block. Both operations return a
 * BusinessResult holding a list of Fonctionnalite.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits
{
  public class IDroitCollaboratifService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IDroitCollaboratifService, global::Lanlavik.ServiceModel.IServiceBase
  {
    /// <summary>
    /// The three values are only passed to the base constructor. The class declares no fields, so
    /// every piece of per-call state, such as the retry counter, lives in locals of each method.
    /// </summary>
    public IDroitCollaboratifService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
            base(caller, serviceProvider, clientContext)
    {
    }
    /// <summary>
    /// Sends dossierId, utilisateurId and estModeOuvertureUnique, in that order, as the remote
    /// arguments. The operation is selected by the string given to CallMethod, not by this method's
    /// name, so renaming the method alone does not change what is called.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitActifUtilisateurDossierCourant(global::System.Guid dossierId, global::System.Guid utilisateurId, bool estModeOuvertureUnique)
    {
      // BeforeCall sits outside the try, so if it throws, AfterCall is not run. Once it returns,
      // AfterCall runs exactly once, however many attempts follow.
      base.BeforeCall("ChargerListeDroitActifUtilisateurDossierCourant");
      try
      {
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        // The loop exits only by returning a result or by rethrowing. The counter given to
        // OnExceptionCall is the number of retries already made: 0 on the first failure, 1 on the
        // second, and so on. This lets the base class decide when to stop.
        while (true)
        {
          try
          {
            // The parameters are rebuilt on every attempt from the same argument values. The
            // typeof argument supplies the declared parameter type rather than the runtime type of
            // the value.
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_dossierId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(global::System.Guid));
              
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal1_utilisateurId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(global::System.Guid));
              
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal2_estModeOuvertureUnique = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estModeOuvertureUnique, typeof(bool));
              
            // The result is cast through object to the declared BusinessResult type. Because the
            // cast is inside the try, an InvalidCastException caused by an unexpected result type
            // also goes through OnExceptionCall and may be retried.
            return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>>)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits.IDroitCollaboratifService), "ChargerListeDroitActifUtilisateurDossierCourant", __serviceModelWcfParameterLocal0_dossierId, __serviceModelWcfParameterLocal1_utilisateurId, __serviceModelWcfParameterLocal2_estModeOuvertureUnique);
          }
          catch (global::System.Exception ex)
          {
            // A true answer starts another attempt with the counter raised by one. False leaves
            // the loop through the rethrow below.
            if (base.OnExceptionCall(ex, retryCallCounter))
            {
              retryCallCounter++;
              continue;
            }
            // A bare throw keeps the original exception and its stack trace for the caller.
            throw;
          }
        }
      }
      finally
      {
        // This receives the same operation name as BeforeCall. Keep both strings and the
        // CallMethod string in step when editing.
        base.AfterCall("ChargerListeDroitActifUtilisateurDossierCourant");
      }
    }
      
    /// <summary>
    /// Same sequence as the method above. Here the three arguments are utilisateurId,
    /// estModeOuvertureUnique and modeFonctionnementApplication, and there is no dossier
    /// identifier.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>> ChargerListeDroitUtilisateur(global::System.Guid utilisateurId, bool estModeOuvertureUnique, global::Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementApplication)
    {
      base.BeforeCall("ChargerListeDroitUtilisateur");
      try
      {
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_utilisateurId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(global::System.Guid));
              
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal1_estModeOuvertureUnique = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(estModeOuvertureUnique, typeof(bool));
              
            // The enum value is wrapped with ModeFonctionnementApplication as its declared type,
            // in the same way as the Guid and bool before it.
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal2_modeFonctionnementApplication = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(modeFonctionnementApplication, typeof(global::Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication));
              
            return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Droits.Fonctionnalite>>)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits.IDroitCollaboratifService), "ChargerListeDroitUtilisateur", __serviceModelWcfParameterLocal0_utilisateurId, __serviceModelWcfParameterLocal1_estModeOuvertureUnique, __serviceModelWcfParameterLocal2_modeFonctionnementApplication);
          }
          catch (global::System.Exception ex)
          {
            if (base.OnExceptionCall(ex, retryCallCounter))
            {
              retryCallCounter++;
              continue;
            }
            throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ChargerListeDroitUtilisateur");
      }
    }
  }
}

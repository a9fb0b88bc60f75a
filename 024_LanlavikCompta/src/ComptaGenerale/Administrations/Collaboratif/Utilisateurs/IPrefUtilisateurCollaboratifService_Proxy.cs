/*
 * Exposes IPrefUtilisateurCollaboratifService through SingleChannelProxyBase. Arguments are
 * wrapped as SingleChannelCallParameter with their declared types and sent to CallMethod under the
 * contract type and the operation name. The three operations read a PrefUtilisateurCollaboratif
 * for a user Guid, save a TypeGraphiqueAccueil for a user, and create a preference from a user
 * Guid and a TypeGraphiqueAccueil. Each follows BeforeCall, an attempt loop that OnExceptionCall
 * may restart, and AfterCall in finally. Unlike the two other proxies in this document, this class
 * does not list IServiceBase among its interfaces.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
  public class IPrefUtilisateurCollaboratifService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IPrefUtilisateurCollaboratifService
  {
    /// <summary>
    /// The three values are only passed to the base constructor. The class declares no fields.
    /// </summary>
    public IPrefUtilisateurCollaboratifService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
            base(caller, serviceProvider, clientContext)
    {
    }
    /// <summary>
    /// Sends only utilisateurId and returns a BusinessResult of PrefUtilisateurCollaboratif.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<PrefUtilisateurCollaboratif> ChargerPreferenceUtilisateur(global::System.Guid utilisateurId)
    {
      // BeforeCall is outside the try, so a failure here skips AfterCall.
      base.BeforeCall("ChargerPreferenceUtilisateur");
      try
      {
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // The parameter is rebuilt from the same Guid on each attempt.
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_utilisateurId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(global::System.Guid));
              
            // The result is cast through object inside the try. An unexpected result type
            // therefore raises an exception that OnExceptionCall handles like a transport failure.
            return (global::Lanlavik.Data.BusinessResult<PrefUtilisateurCollaboratif>)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.IPrefUtilisateurCollaboratifService), "ChargerPreferenceUtilisateur", __serviceModelWcfParameterLocal0_utilisateurId);
          }
          catch (global::System.Exception ex)
          {
            // Worked trace: with the counter at 0, one accepted retry followed by a refusal gives
            // two attempts, and the second exception is rethrown.
            if (base.OnExceptionCall(ex, retryCallCounter))
            {
              retryCallCounter++;
              continue;
            }
            // A bare throw keeps the original exception and stack trace.
            throw;
          }
        }
      }
      finally
      {
        // This runs once per call, whether it returned or threw.
        base.AfterCall("ChargerPreferenceUtilisateur");
      }
    }
      
    /// <summary>
    /// Sends the user Guid first and the TypeGraphiqueAccueil second. The result carries an outcome
    /// but no value.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceUtilisateur(global::System.Guid utilisateurId, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil typeGraphiqueAccueil)
    {
      base.BeforeCall("EnregistrerPreferenceUtilisateur");
      try
      {
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_utilisateurId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(global::System.Guid));
              
            // The enum is wrapped with TypeGraphiqueAccueil as its declared type. Its value is not
            // range-checked here.
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal1_typeGraphiqueAccueil = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeGraphiqueAccueil, typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil));
              
            // The operation string selects the remote operation, so it must keep matching the
            // method's name in the contract.
            return (global::Lanlavik.Data.BusinessResult)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.IPrefUtilisateurCollaboratifService), "EnregistrerPreferenceUtilisateur", __serviceModelWcfParameterLocal0_utilisateurId, __serviceModelWcfParameterLocal1_typeGraphiqueAccueil);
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
        base.AfterCall("EnregistrerPreferenceUtilisateur");
      }
    }
      
    /// <summary>
    /// Same argument types and order as EnregistrerPreferenceUtilisateur, but it targets the
    /// CreerPrefUtilisateurCollaboratif operation, and the enum parameter is named typeGraphique.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult CreerPrefUtilisateurCollaboratif(global::System.Guid utilisateurId, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil typeGraphique)
    {
      base.BeforeCall("CreerPrefUtilisateurCollaboratif");
      try
      {
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_utilisateurId = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(global::System.Guid));
              
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal1_typeGraphique = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(typeGraphique, typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil));
              
            // Both parameters go to CallMethod in the order utilisateurId, typeGraphique.
            return (global::Lanlavik.Data.BusinessResult)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.IPrefUtilisateurCollaboratifService), "CreerPrefUtilisateurCollaboratif", __serviceModelWcfParameterLocal0_utilisateurId, __serviceModelWcfParameterLocal1_typeGraphique);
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
        // The name matches the one given to BeforeCall at the top of this method.
        base.AfterCall("CreerPrefUtilisateurCollaboratif");
      }
    }
  }
}

/*
 * Implements IPrefUtilisateurCollaboratifService on a ServiceProxyBase whose InnerInterface is an
 * IPrefUtilisateurCollaboratifServiceDynamic_ForWCF. Each of the three methods calls the
 * same-named inner method directly, instead of wrapping arguments for CallMethod as
 * IPrefUtilisateurCollaboratifService_Proxy does. The base is built from an endpoint configuration
 * name, a configuration file, a client context and a service provider. Each method surrounds its
 * inner call with BeforeCall, a retry loop governed by OnExceptionCall, and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
  public class PrefUtilisateurCollaboratifServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IPrefUtilisateurCollaboratifServiceDynamic_ForWCF>, IPrefUtilisateurCollaboratifService
  {
    /// <summary>
    /// All four values go straight to the base constructor, and the class keeps no fields.
    /// </summary>
    public PrefUtilisateurCollaboratifServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }
    public virtual global::Lanlavik.Data.BusinessResult<PrefUtilisateurCollaboratif> ChargerPreferenceUtilisateur(global::System.Guid utilisateurId)
    {
      // BeforeCall is outside the try, so AfterCall runs only after BeforeCall has succeeded.
      base.BeforeCall("ChargerPreferenceUtilisateur");
      try
      {            
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // InnerInterface is read afresh on every attempt. A retry therefore uses whatever
            // inner object the base exposes at that time.
            return base.InnerInterface.ChargerPreferenceUtilisateur(utilisateurId);
          }
          catch (global::System.Exception ex)
          {
            // Only exceptions reach this point. A BusinessResult returned by the inner call, even
            // a failed one, is passed straight back.
            if (base.OnExceptionCall(ex, retryCallCounter))
            {
              retryCallCounter++;
              continue;
            }
            // A refused retry rethrows the original exception unchanged.
            throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ChargerPreferenceUtilisateur");
      }
    }
      
    /// <summary>
    /// The user Guid and the enum are forwarded in the same order, with no check on either value.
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
            return base.InnerInterface.EnregistrerPreferenceUtilisateur(utilisateurId, typeGraphiqueAccueil);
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
    /// This has the same argument shapes as EnregistrerPreferenceUtilisateur but calls
    /// CreerPrefUtilisateurCollaboratif on the inner object.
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
            return base.InnerInterface.CreerPrefUtilisateurCollaboratif(utilisateurId, typeGraphique);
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
        // This runs after success and after the final rethrow alike.
        base.AfterCall("CreerPrefUtilisateurCollaboratif");
      }
    }
  }
}

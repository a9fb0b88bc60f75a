/*
 * Implements IPrefUtilisateurCollaboratifServiceDynamic_ForWCF by delegating to an
 * IPrefUtilisateurCollaboratifService held as the InnerInterface of a StandardServiceStubBase.
 * This is the reverse direction of PrefUtilisateurCollaboratifServiceDynamic_ForWCF_Adapter. No
 * constructor is declared, so the inner service comes from the base. Each of the three methods
 * wraps one inner call in BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall in
 * finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs
{
  public class PrefUtilisateurCollaboratifService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IPrefUtilisateurCollaboratifService>, IPrefUtilisateurCollaboratifServiceDynamic_ForWCF
  {
    public virtual global::Lanlavik.Data.BusinessResult<PrefUtilisateurCollaboratif> ChargerPreferenceUtilisateur(global::System.Guid utilisateurId)
    {
      // BeforeCall is outside the try, so AfterCall runs only once BeforeCall has returned.
      base.BeforeCall("ChargerPreferenceUtilisateur");
      try
      {
        // The counter is local to this call and starts at 0, so it tells OnExceptionCall how many
        // retries this call has already made.
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // A returned result, even one reporting a failure, goes back as is. Only thrown
            // exceptions lead to a retry.
            return base.InnerInterface.ChargerPreferenceUtilisateur(utilisateurId);
          }
          catch (global::System.Exception ex)
          {
            // A true answer repeats the inner call with the counter raised by one. False falls
            // through to the rethrow.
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
        base.AfterCall("ChargerPreferenceUtilisateur");
      }
    }
      
    public virtual global::Lanlavik.Data.BusinessResult EnregistrerPreferenceUtilisateur(global::System.Guid utilisateurId, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil typeGraphiqueAccueil)
    {
      base.BeforeCall("EnregistrerPreferenceUtilisateur");
      try
      {
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // Both arguments are forwarded unchanged on every attempt.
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
      
    public virtual global::Lanlavik.Data.BusinessResult CreerPrefUtilisateurCollaboratif(global::System.Guid utilisateurId, global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs.Enumerations.TypeGraphiqueAccueil typeGraphique)
    {
      base.BeforeCall("CreerPrefUtilisateurCollaboratif");
      try
      {
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // The inner create call is repeated with the same utilisateurId and typeGraphique
            // whenever a retry is granted.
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
        // The name matches the BeforeCall at the top, so the base sees a balanced pair for each
        // call.
        base.AfterCall("CreerPrefUtilisateurCollaboratif");
      }
    }
  }
}

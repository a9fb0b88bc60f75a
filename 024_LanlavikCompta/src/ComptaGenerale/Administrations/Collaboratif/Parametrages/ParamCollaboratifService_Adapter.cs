/*
 * Implements IParamCollaboratifServiceDynamic_ForWCF by delegating to an IParamCollaboratifService
 * held as the InnerInterface of a StandardServiceStubBase. This is the reverse direction of
 * ParamCollaboratifServiceDynamic_ForWCF_Adapter. No constructor is declared, so the implicit
 * parameterless one is used, and the inner service comes from the base. Each of the four methods
 * wraps one inner call in BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall in
 * finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
  public class ParamCollaboratifService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParamCollaboratifService>, IParamCollaboratifServiceDynamic_ForWCF
  {
    public virtual global::Lanlavik.Data.BusinessResult<ParamCollaboratif> ChargerParametrageCollaboratif()
    {
      // BeforeCall is outside the try, so AfterCall runs only once BeforeCall has returned.
      base.BeforeCall("ChargerParametrageCollaboratif");
      try
      {
        // The counter is local, so retries made for one call never affect another call.
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // A returned BusinessResult goes back as is, even one that reports a failure. Only
            // thrown exceptions are considered for a retry.
            return base.InnerInterface.ChargerParametrageCollaboratif();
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
            // A bare throw preserves the original stack trace.
            throw;
          }
        }
      }
      finally
      {
        // The name given here must match the one given to BeforeCall for the same call.
        base.AfterCall("ChargerParametrageCollaboratif");
      }
    }
      
    /// <summary>
    /// Returns the non-generic BusinessResult, and parametre is forwarded unchanged on each
    /// attempt.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult EnregistrerParametrageCollaboratif(ParamCollaboratif parametre)
    {
      base.BeforeCall("EnregistrerParametrageCollaboratif");
      try
      {
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            return base.InnerInterface.EnregistrerParametrageCollaboratif(parametre);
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
        base.AfterCall("EnregistrerParametrageCollaboratif");
      }
    }
      
    /// <summary>
    /// The url is forwarded with no check, so null passes through to the inner service.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<bool> TesterConnexionSiteCollaboratif(string url)
    {
      base.BeforeCall("TesterConnexionSiteCollaboratif");
      try
      {
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            return base.InnerInterface.TesterConnexionSiteCollaboratif(url);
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
        base.AfterCall("TesterConnexionSiteCollaboratif");
      }
    }
      
    /// <summary>
    /// The list of Guid is forwarded by reference, and the inner list result is returned without
    /// change.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<System.Guid>> VerifierListeDossierOrignalEtBlocageGI(global::System.Collections.Generic.List<System.Guid> listeClientCollaboratifAVerifier)
    {
      base.BeforeCall("VerifierListeDossierOrignalEtBlocageGI");
      try
      {
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            return base.InnerInterface.VerifierListeDossierOrignalEtBlocageGI(listeClientCollaboratifAVerifier);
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
        base.AfterCall("VerifierListeDossierOrignalEtBlocageGI");
      }
    }
  }
}

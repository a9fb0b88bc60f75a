/*
 * Exposes IParamCollaboratifService over a SingleChannelProxyBase. Each operation sends its name,
 * its contract type and its wrapped arguments to CallMethod. The four operations load and save a
 * ParamCollaboratif, test a connection for a URL string, and check a list of Guid, and each
 * returns a BusinessResult. Every method follows the same sequence: BeforeCall with the operation
 * name, an attempt loop whose retries OnExceptionCall grants or refuses, and AfterCall in finally.
 * ParamCollaboratifServiceDynamic_ForWCF_Adapter implements the same interface through an
 * InnerInterface instead of CallMethod, so a caller holding IParamCollaboratifService can be given
 * either class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
  public class IParamCollaboratifService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParamCollaboratifService, global::Lanlavik.ServiceModel.IServiceBase
  {
    /// <summary>
    /// All three values go straight to the base constructor. The class holds no fields of its own.
    /// </summary>
    public IParamCollaboratifService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : 
            base(caller, serviceProvider, clientContext)
    {
    }
    /// <summary>
    /// This operation takes no arguments, so CallMethod gets only the contract type and the
    /// operation name, and nothing needs rebuilding between attempts.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<ParamCollaboratif> ChargerParametrageCollaboratif()
    {
      // BeforeCall is outside the try, so a failure here skips AfterCall. After it succeeds,
      // AfterCall is guaranteed to run once.
      base.BeforeCall("ChargerParametrageCollaboratif");
      try
      {
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // The returned object is cast through object to BusinessResult of ParamCollaboratif. A
            // wrong result type fails inside the try and is handled like any other exception.
            return (global::Lanlavik.Data.BusinessResult<ParamCollaboratif>)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.IParamCollaboratifService), "ChargerParametrageCollaboratif");
          }
          catch (global::System.Exception ex)
          {
            // Worked trace: the counter is 0 on the first failure. If OnExceptionCall accepts
            // twice and then refuses, there are three attempts in total, and the third exception
            // is rethrown.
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
        // This runs after a successful return and after the final rethrow alike.
        base.AfterCall("ChargerParametrageCollaboratif");
      }
    }
      
    /// <summary>
    /// Returns the non-generic BusinessResult, so the caller gets an outcome but no value.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult EnregistrerParametrageCollaboratif(ParamCollaboratif parametre)
    {
      base.BeforeCall("EnregistrerParametrageCollaboratif");
      try
      {            
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // The same parametre reference is wrapped again on each attempt. A retry therefore
            // sends the object in whatever state it has at that moment.
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_parametre = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(ParamCollaboratif));
              
            return (global::Lanlavik.Data.BusinessResult)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.IParamCollaboratifService), "EnregistrerParametrageCollaboratif", __serviceModelWcfParameterLocal0_parametre);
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
    /// This method does no check on url. A null or empty string is wrapped like any other value,
    /// with string as its declared type.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<bool> TesterConnexionSiteCollaboratif(string url)
    {
      base.BeforeCall("TesterConnexionSiteCollaboratif");
      try
      {            
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // The url is rewrapped on each pass of the loop, exactly like the arguments of the
            // other operations.
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_url = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(url, typeof(string));
              
            return (global::Lanlavik.Data.BusinessResult<bool>)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.IParamCollaboratifService), "TesterConnexionSiteCollaboratif", __serviceModelWcfParameterLocal0_url);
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
    /// Sends a list of Guid and receives another list of Guid inside the BusinessResult. The
    /// operation name string repeats the method name exactly, and that string is what selects the
    /// remote operation.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> VerifierListeDossierOrignalEtBlocageGI(global::System.Collections.Generic.List<System.Guid> listeClientCollaboratifAVerifier)
    {
      base.BeforeCall("VerifierListeDossierOrignalEtBlocageGI");
      try
      {            
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // The list is wrapped by reference with its declared generic type. Neither a null list
            // nor an empty one is checked here.
            global::Lanlavik.ServiceModel.SingleChannelCallParameter __serviceModelWcfParameterLocal0_listeClientCollaboratifAVerifier = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(listeClientCollaboratifAVerifier, typeof(global::System.Collections.Generic.List<System.Guid>));
              
            return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<System.Guid>>)(object)base.CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.IParamCollaboratifService), "VerifierListeDossierOrignalEtBlocageGI", __serviceModelWcfParameterLocal0_listeClientCollaboratifAVerifier);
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

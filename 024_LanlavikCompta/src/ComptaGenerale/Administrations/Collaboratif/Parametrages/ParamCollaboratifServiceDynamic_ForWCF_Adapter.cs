/*
 * Implements IParamCollaboratifService on top of a ServiceProxyBase whose InnerInterface is an
 * IParamCollaboratifServiceDynamic_ForWCF. Each method calls the same-named method on that inner
 * object directly, with its typed arguments, instead of wrapping them for CallMethod. The base is
 * built from an endpoint configuration name, a configuration file, a client context and a service
 * provider. Each method keeps the BeforeCall, retry loop and AfterCall sequence of
 * IParamCollaboratifService_Proxy, so the two classes differ only in how one attempt reaches the
 * service.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
  public class ParamCollaboratifServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParamCollaboratifServiceDynamic_ForWCF>, IParamCollaboratifService, global::Lanlavik.ServiceModel.IServiceBase
  {
    /// <summary>
    /// All four values go straight to the base constructor. The class declares no fields, and
    /// InnerInterface comes from the base.
    /// </summary>
    public ParamCollaboratifServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }
    public virtual global::Lanlavik.Data.BusinessResult<ParamCollaboratif> ChargerParametrageCollaboratif()
    {
      // BeforeCall is outside the try, so AfterCall runs only for calls that got past it.
      base.BeforeCall("ChargerParametrageCollaboratif");
      try
      {
        // pas de timeout ici - pas de signature [OperationBehaviorTimeout()] sur l'interface
        int retryCallCounter = 0;
        while (true)
        {
          try
          {
            // InnerInterface is read again on every attempt, so a retry uses whatever inner object
            // the base exposes at that time.
            return base.InnerInterface.ChargerParametrageCollaboratif();
          }
          catch (global::System.Exception ex)
          {
            // No cast is needed here, because the inner interface is already typed. Only
            // exceptions thrown by the inner call, or by reading InnerInterface, reach
            // OnExceptionCall, together with the count of retries made so far.
            if (base.OnExceptionCall(ex, retryCallCounter))
            {
              retryCallCounter++;
              continue;
            }
            // When a retry is refused, the original exception propagates unchanged.
            throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ChargerParametrageCollaboratif");
      }
    }
      
    /// <summary>
    /// Returns the non-generic BusinessResult from the inner call as is.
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
            // The same parametre instance is passed on every attempt, with no copy taken between
            // them.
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
    /// The url is passed without any check, so a null value reaches the inner call unchanged.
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
    /// The list of Guid passes through by reference, and the inner result is returned without
    /// change.
    /// </summary>
    public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<System.Guid>> VerifierListeDossierOrignalEtBlocageGI(global::System.Collections.Generic.List<System.Guid> listeClientCollaboratifAVerifier)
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

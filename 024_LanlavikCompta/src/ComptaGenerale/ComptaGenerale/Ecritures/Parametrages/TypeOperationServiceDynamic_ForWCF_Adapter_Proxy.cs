namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    
    /// <summary>
    /// Cette classe a été créé par le SDK WCF dans le but de se substituer à TypeOperationServiceDynamic_ForWCF.
    /// Cette classe ne doit pas etre modifiée.
    /// </summary>
    public  class TypeOperationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITypeOperationServiceDynamic_ForWCF>, ITypeOperationService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Constructeur à utiliser par défaut
        /// </summary>
        /// <param name="endpointConfigurationName">contrat WCF</param>
        /// <param name="wcfFileConfig">le fichier de configuration WCF</param>
        /// <param name="context">Le ClientContext utilisé</param>
        /// <param name="serviceProvider">Le ServiceProvider utilisé</param>
        public TypeOperationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// This adapter is built over the _ForWCF contract and exposed as ITypeOperationService.
        /// Callers of the plain interface reach it through InnerInterface.
        /// </summary>
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeOperation>> ChargerListeTypesOperation()
        {
            // Called once per call. The hook is not repeated for retried attempts.
            BeforeCall("ChargerListeTypesOperation");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Any exception from InnerInterface, whether local or remote, goes through
                        // the retry decision below.
                        return this.InnerInterface.ChargerListeTypesOperation();
                    }
                    catch (System.Exception exception)
                    {
                        // The first failure is reported with a count of 0. The handler's answer
                        // alone decides whether the loop continues.
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                // Always runs once, after the final success or rethrow.
                AfterCall("ChargerListeTypesOperation");
            }
        }
    }
    
    /// <summary>
    ///This Proxy class is mandatory for the proper operation of the WCF module.
    ///Do not modify or delete any methods or properties in this class.
    ///</summary>
    public  class ITypeOperationService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITypeOperationService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        ///Default builder that must be used
        ///</summary>
        ///<param name="caller">The SingleChannelCaller used</param>
        ///<param name="serviceProvider">The ServiceProvider used</param>
        ///<param name="clientContext">The ClientContext used</param>
        public ITypeOperationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Permet de charger la liste des types d'opération.
        /// </summary>
        /// <returns>Liste des types d'opération.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeOperation>> ChargerListeTypesOperation()
        {
            // Single-channel proxy for the same contract. The call goes through CallMethod, not
            // through an inner interface.
            BeforeCall("ChargerListeTypesOperation");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // With no arguments, CallMethod gets only the contract type and the
                        // operation name literal. The cast is inside the try.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeOperation>>)(base.CallMethod(typeof(ITypeOperationService), "ChargerListeTypesOperation")));
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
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
                AfterCall("ChargerListeTypesOperation");
            }
        }
    }
}

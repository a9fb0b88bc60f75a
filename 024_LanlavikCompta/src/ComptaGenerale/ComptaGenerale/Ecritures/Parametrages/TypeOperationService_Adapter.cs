namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    
    /// <summary>
    /// Cette classe a été créé par le SDK WCF dans le but de se substituer à TypeOperationServiceDynamic_ForWCF.
    /// Cette classe ne doit pas etre modifiée.
    /// </summary>
    public  class TypeOperationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITypeOperationService>, ITypeOperationServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Permet de charger la liste des types d'opération.
        /// </summary>
        /// <returns>Liste des types d'opération.</returns>
        
        [Lanlavik.Util.Diagnostics.AssemblyTraceMethod(Lanlavik.Compta.Plateforme.Accesseurs.TraceLog.NIV_APPLI)]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeOperation>> ChargerListeTypesOperation()
        {
            // Works in the opposite direction to TypeOperationServiceDynamic_ForWCF_Adapter. It
            // wraps an ITypeOperationService stub and exposes the _ForWCF contract, with its own
            // hooks and retry loop around the inner call.
            BeforeCall("ChargerListeTypesOperation");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Exceptions from the wrapped service reach OnExceptionCall here, and a
                        // granted retry repeats the inner call.
                        return this.InnerInterface.ChargerListeTypesOperation();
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

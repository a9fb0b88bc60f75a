namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class AutoInstanciationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IAutoInstanciationServiceDynamic_ForWCF>, IAutoInstanciationService, Lanlavik.ServiceModel.IServiceBase
    {
        
        public AutoInstanciationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AutoInstanciation>> ObtenirListeAutoInstanciation(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeAutoInstanciation");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeAutoInstanciation(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeAutoInstanciation");
            }            
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeAutoInstanciation(System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationAAjouter, System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationAModifier, System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationASupprimer, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationAAjouter, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationAModifier, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationASupprimer, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeAutoInstanciation");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerListeAutoInstanciation(listeAutoInstanciationAAjouter, listeAutoInstanciationAModifier, listeAutoInstanciationASupprimer, listeParamAutoInstanciationAAjouter, listeParamAutoInstanciationAModifier, listeParamAutoInstanciationASupprimer, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeAutoInstanciation");
            }            
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierClasseMetierUtiliseeDansAutoInstanciation(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierClasseMetierUtiliseeDansAutoInstanciation");

            try
            {
                int retryCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.VerifierClasseMetierUtiliseeDansAutoInstanciation(classeMetierId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception e)
                    {
                        bool bRetryCall = this.OnExceptionCall(e, retryCounter);
                        if (!bRetryCall)
                            throw;
                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierClasseMetierUtiliseeDansAutoInstanciation");
            }            
        }
    }
}

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	
	
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class AutoInstanciationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IAutoInstanciationService>, IAutoInstanciationServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AutoInstanciation>> ObtenirListeAutoInstanciation(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeAutoInstanciation");

            try
            {
                int retryCounter = 0;

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeAutoInstanciation(listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        bool bRetryCall = this.OnExceptionCall(ex, retryCounter);
                        if (!bRetryCall)
                            throw;

                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeAutoInstanciation");
            }

        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeAutoInstanciation(System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationAAjouter, System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationAModifier, System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationASupprimer, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationAAjouter, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationAModifier, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationASupprimer, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeAutoInstanciation");

            try
            {
                int retryCounter = 0;

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerListeAutoInstanciation(listeAutoInstanciationAAjouter, listeAutoInstanciationAModifier, listeAutoInstanciationASupprimer, listeParamAutoInstanciationAAjouter, listeParamAutoInstanciationAModifier, listeParamAutoInstanciationASupprimer, listePerimetreId, perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        bool bRetryCall = this.OnExceptionCall(ex, retryCounter);
                        if (!bRetryCall)
                            throw;

                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeAutoInstanciation");
            }

        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierClasseMetierUtiliseeDansAutoInstanciation(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierClasseMetierUtiliseeDansAutoInstanciation");

            try
            {
                int retryCounter = 0;

                while (true)
                {
                    try
                    {
                        return base.InnerInterface.VerifierClasseMetierUtiliseeDansAutoInstanciation(classeMetierId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        bool bRetryCall = this.OnExceptionCall(ex, retryCounter);
                        if (!bRetryCall)
                            throw;

                        retryCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierClasseMetierUtiliseeDansAutoInstanciation");
            }

        }
    }
}

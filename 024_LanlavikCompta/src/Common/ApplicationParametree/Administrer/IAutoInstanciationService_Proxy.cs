namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class IAutoInstanciationService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IAutoInstanciationService, Lanlavik.ServiceModel.IServiceBase
    {
        public IAutoInstanciationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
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
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listePerimetreId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AutoInstanciation>>)this.CallMethod(typeof(IAutoInstanciationService),
                                "ObtenirListeAutoInstanciation", listePerimetreIdCallParameter, perimetreVersionIdCallParameter, versionIdCallParameter);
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
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeAutoInstanciationAAjouterCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listeAutoInstanciationAAjouter, typeof(System.Collections.Generic.IList<AutoInstanciation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeAutoInstanciationAModifierCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listeAutoInstanciationAModifier, typeof(System.Collections.Generic.IList<AutoInstanciation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeAutoInstanciationASupprimerCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listeAutoInstanciationASupprimer, typeof(System.Collections.Generic.IList<AutoInstanciation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamAutoInstanciationAAjouterCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listeParamAutoInstanciationAAjouter, typeof(System.Collections.Generic.IList<ParamAutoInstanciation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamAutoInstanciationAModifierCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listeParamAutoInstanciationAModifier, typeof(System.Collections.Generic.IList<ParamAutoInstanciation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listeParamAutoInstanciationASupprimerCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listeParamAutoInstanciationASupprimer, typeof(System.Collections.Generic.IList<ParamAutoInstanciation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetreIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)listePerimetreId, typeof(System.Collections.Generic.IEnumerable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(IAutoInstanciationService),
                                "EnregistrerListeAutoInstanciation", listeAutoInstanciationAAjouterCallParameter, listeAutoInstanciationAModifierCallParameter, listeAutoInstanciationASupprimerCallParameter, listeParamAutoInstanciationAAjouterCallParameter, listeParamAutoInstanciationAModifierCallParameter, listeParamAutoInstanciationASupprimerCallParameter, listePerimetreIdCallParameter, perimetreVersionIdCallParameter);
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
                        Lanlavik.ServiceModel.SingleChannelCallParameter classeMetierIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)classeMetierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter versionIdCallParameter =
                            new Lanlavik.ServiceModel.SingleChannelCallParameter((object)versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return (Lanlavik.Data.BusinessResult<bool>)this.CallMethod(typeof(IAutoInstanciationService),
                                "VerifierClasseMetierUtiliseeDansAutoInstanciation", classeMetierIdCallParameter, perimetreVersionIdCallParameter, versionIdCallParameter);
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

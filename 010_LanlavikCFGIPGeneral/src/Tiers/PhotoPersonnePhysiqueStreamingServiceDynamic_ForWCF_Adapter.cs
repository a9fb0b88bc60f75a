namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.CFGIP.Common.StreamingSQL;
    using Lanlavik.ServiceModel.Streaming;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceModel Designer", "20.70.10.0")]
    public class PhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>, IPhotoPersonnePhysiqueStreamingService
    {
        public PhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual global::Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerPhotoPersonnePhysique(ParametrePhotoPersonnePhysiqueStreaming parametrePhotoPersonnePhysiqueStreaming)
        {
            ((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).BeforeCall("EnregistrerPhotoPersonnePhysique");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        return ((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).InnerInterface.EnregistrerPhotoPersonnePhysique(parametrePhotoPersonnePhysiqueStreaming);
                    }
                    catch (Exception ex)
                    {
                        if (((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                ((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).AfterCall("EnregistrerPhotoPersonnePhysique");
            }
        }
        
        public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse LirePhotoPersonnePhysiqueParUtilisateurId(ParametreLirePhotoPersonnePhysiqueParUtilisateurId utilisateurId)
        {
            ((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).BeforeCall("LirePhotoPersonnePhysiqueParUtilisateurId");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        return ((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).InnerInterface.LirePhotoPersonnePhysiqueParUtilisateurId(utilisateurId);
                    }
                    catch (Exception ex)
                    {
                        if (((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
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
                ((ProxyBase<IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF>)this).AfterCall("LirePhotoPersonnePhysiqueParUtilisateurId");
            }
        }
    }
}

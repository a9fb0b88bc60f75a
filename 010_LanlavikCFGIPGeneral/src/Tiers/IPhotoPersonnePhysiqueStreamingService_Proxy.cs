namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.CFGIP.Common.StreamingSQL;
    using Lanlavik.ServiceModel.Streaming;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceModel Designer", "20.70.10.0")]
    public class IPhotoPersonnePhysiqueStreamingService_Proxy : SingleChannelProxyBase, IPhotoPersonnePhysiqueStreamingService
    {
        public IPhotoPersonnePhysiqueStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual global::Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerPhotoPersonnePhysique(ParametrePhotoPersonnePhysiqueStreaming parametrePhotoPersonnePhysiqueStreaming)
        {
            this.BeforeCall("EnregistrerPhotoPersonnePhysique");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(parametrePhotoPersonnePhysiqueStreaming, typeof(global::Lanlavik.CFGIP.General.Tiers.ParametrePhotoPersonnePhysiqueStreaming), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPhotoPersonnePhysiqueStreamingService), "EnregistrerPhotoPersonnePhysique", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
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
                this.AfterCall("EnregistrerPhotoPersonnePhysique");
            }
        }
        
        public virtual global::Lanlavik.ServiceModel.Streaming.StreamResponse LirePhotoPersonnePhysiqueParUtilisateurId(ParametreLirePhotoPersonnePhysiqueParUtilisateurId utilisateurId)
        {
            this.BeforeCall("LirePhotoPersonnePhysiqueParUtilisateurId");
            try
            {
                int exceptionCount = 0;
                for (; ; )
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter param = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(global::Lanlavik.CFGIP.General.Tiers.ParametreLirePhotoPersonnePhysiqueParUtilisateurId), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((global::Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(global::Lanlavik.CFGIP.General.Tiers.IPhotoPersonnePhysiqueStreamingService), "LirePhotoPersonnePhysiqueParUtilisateurId", param)));
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, exceptionCount))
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
                this.AfterCall("LirePhotoPersonnePhysiqueParUtilisateurId");
            }
        }
    }
}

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
    public class PhotoPersonnePhysiqueStreamingService_Adapter : StandardServiceStubBase<IPhotoPersonnePhysiqueStreamingService>, IPhotoPersonnePhysiqueStreamingServiceDynamic_ForWCF
    {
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
                        return this.InnerInterface.EnregistrerPhotoPersonnePhysique(parametrePhotoPersonnePhysiqueStreaming);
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
                        return this.InnerInterface.LirePhotoPersonnePhysiqueParUtilisateurId(utilisateurId);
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

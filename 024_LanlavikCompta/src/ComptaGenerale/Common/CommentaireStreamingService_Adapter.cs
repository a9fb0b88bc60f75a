/*
 * Stub that goes the opposite way to CommentaireStreamingServiceDynamic_ForWCF_Adapter. It
 * implements ICommentaireStreamingServiceDynamic_ForWCF and hands the call to InnerInterface from
 * StandardServiceStubBase<ICommentaireStreamingService>, using the same BeforeCall,
 * OnExceptionCall retry and AfterCall sequence.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;

    /// <summary>
    /// No constructor is declared, so the compiler-supplied parameterless one is used, and
    /// StandardServiceStubBase must be constructible without arguments.
    /// </summary>
    public class CommentaireStreamingService_Adapter: StandardServiceStubBase<ICommentaireStreamingService>, ICommentaireStreamingServiceDynamic_ForWCF
    {
        
        public virtual StreamResponse ChargerListeCommentaireEtDocComptePeriode(StreamParameters parametreStreaming)
        {
            this.BeforeCall("ChargerListeCommentaireEtDocComptePeriode");
            try
            {
                for (int retryCount = 0; ; retryCount++)
                {
                    try
                    {
                        return ((StreamResponse)(this.InnerInterface.ChargerListeCommentaireEtDocComptePeriode(parametreStreaming)));
                    }
                    catch (System.Exception exception)
                    {
                        // StandardServiceStubBase's OnExceptionCall decides whether a failure of
                        // the wrapped implementation is retried. A rethrow keeps the original
                        // stack trace.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCommentaireEtDocComptePeriode");
            }
        }
    }
}

/*
 * Counterpart of DiffusionParametrageStreamingServiceDynamic_ForWCF_Adapter. It implements the
 * IDiffusionParametrageStreamingServiceDynamic_ForWCF contract and forwards each of the four
 * operations to the IDiffusionParametrageStreamingService exposed by StandardServiceStubBase as
 * InnerInterface. Arguments and responses pass through unchanged. Each method calls BeforeCall
 * once and retries the inner call while OnExceptionCall returns true, with a counter that starts
 * at 0. Otherwise it rethrows the original exception, and AfterCall runs from a finally block in
 * every case.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public class DiffusionParametrageStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IDiffusionParametrageStreamingService>, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.IDiffusionParametrageStreamingServiceDynamic_ForWCF
    {
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerDonneesAffichageDiffusionParametrage(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres parametres)
        {
            // The same string is passed to BeforeCall here and to AfterCall in the finally block,
            // once each per invocation.
            this.BeforeCall("ChargerDonneesAffichageDiffusionParametrage");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A returned StreamResponse ends the loop at once; only an exception
                        // thrown by the inner call can lead to another attempt.
                        return base.InnerInterface.ChargerDonneesAffichageDiffusionParametrage(parametres);
                    }
                    catch (System.Exception e__)
                    {
                        // Example: two failures followed by a success call OnExceptionCall with 0
                        // and then 1, run three attempts and return the third result, with
                        // BeforeCall and AfterCall each called once.
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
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
                this.AfterCall("ChargerDonneesAffichageDiffusionParametrage");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerParametrageASauvegarder(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrageParametres parametres)
        {
            this.BeforeCall("ChargerParametrageASauvegarder");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Same forwarding as above for the parametrage to save; only the inner
                        // method and the hook name differ.
                        return base.InnerInterface.ChargerParametrageASauvegarder(parametres);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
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
                this.AfterCall("ChargerParametrageASauvegarder");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerProgTrv(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
        {
            this.BeforeCall("RestaurerProgTrv");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Whatever state the parametre object has after a failed attempt is what
                        // the next attempt receives, since the same reference is passed each time.
                        return base.InnerInterface.RestaurerProgTrv(parametre);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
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
                this.AfterCall("RestaurerProgTrv");
            }
        }
        
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerFeuilTrv(Lanlavik.ServiceModel.Streaming.StreamParameters parametre)
        {
            this.BeforeCall("RestaurerFeuilTrv");
            int retry__ = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Forwards to RestaurerFeuilTrv on the inner service; the ResponseBase is
                        // returned without any check of its content.
                        return base.InnerInterface.RestaurerFeuilTrv(parametre);
                    }
                    catch (System.Exception e__)
                    {
                        if (this.OnExceptionCall(e__, retry__))
                        {
                            retry__ += 1;
                            continue;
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
                // Placing AfterCall in finally keeps it paired with BeforeCall even when
                // OnExceptionCall declines to retry and the exception leaves the method.
                this.AfterCall("RestaurerFeuilTrv");
            }
        }
    }
}

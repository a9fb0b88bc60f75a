/*
 * Exposes the duplicate-entry service interface IDoublonEcritureService on top of the
 * IDoublonEcritureServiceDynamic_ForWCF contract by forwarding each call to the base's
 * InnerInterface. Each method wraps the forwarded call in BeforeCall and AfterCall under its own
 * name. Inside that wrapper it retries for as long as OnExceptionCall allows, so the hooks run
 * once per call however many attempts are made.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Data;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class DoublonEcritureServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDoublonEcritureServiceDynamic_ForWCF>, IDoublonEcritureService
    {
        /// <summary>
        /// The endpoint configuration name, WCF configuration file, client context and service
        /// provider go unchanged to ServiceProxyBase, and this class keeps no state of its own.
        /// </summary>
        public DoublonEcritureServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Ecriture>> DonnerListeDoublonEcritures(FiltreDoublonEcriture filtreEcriture)
        {
            base.BeforeCall("DonnerListeDoublonEcritures");
            try
            {
                // _retry counts the failures so far, so the first failure is reported to
                // OnExceptionCall as 0 and the second as 1.
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeDoublonEcritures(filtreEcriture);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        // Once OnExceptionCall declines, throw; rethrows the original exception
                        // with its stack trace, and the finally block still runs AfterCall.
                        throw;
                    }
                } 
            }
            finally
            {
                base.AfterCall("DonnerListeDoublonEcritures");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierNombreEcritureDoublon>> DonnerListeDossierNombreEcritureDoublon()
        {
            base.BeforeCall("DonnerListeDossierNombreEcritureDoublon");
            try
            {
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeDossierNombreEcritureDoublon();
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        throw;
                    }
                } 
            }
            finally
            {
                base.AfterCall("DonnerListeDossierNombreEcritureDoublon");
            }
        }
    }
}

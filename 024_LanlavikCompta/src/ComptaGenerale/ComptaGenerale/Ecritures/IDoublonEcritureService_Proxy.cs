/*
 * Implements IDoublonEcritureService by sending each call through
 * SingleChannelProxyBase.CallMethod, which identifies the operation by the interface type and
 * method name. Arguments are wrapped in SingleChannelCallParameter objects with their declared
 * type and the In modifier, and the returned object is cast to the interface's BusinessResult
 * type. BeforeCall and AfterCall surround each call once, and failed attempts are repeated while
 * OnExceptionCall returns true.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Data;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Service pemmettant la recherche d'écritures én doublon
    /// </summary>
    public class IDoublonEcritureService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IDoublonEcritureService 
    {
        /// <summary>
        /// The caller, service provider and client context are passed to the base unchanged, and
        /// the proxy keeps no fields of its own.
        /// </summary>
        public IDoublonEcritureService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Retourne la liste des doublons correspondant au filtre
        /// </summary>
        /// <param name="filtreEcriture">objet contenant les critères de filtre (obligatoire)</param>
        /// <returns>Le tableau des écritures en doublon</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Ecriture>> DonnerListeDoublonEcritures(FiltreDoublonEcriture filtreEcriture) 
        {
            base.BeforeCall("DonnerListeDoublonEcritures");
            try
            {
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        // The filter is wrapped as given, with no local check, so a null filter is
                        // still sent, typed by the explicit FiltreDoublonEcriture rather than by
                        // the value.
                        var filtreEcriture_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtreEcriture, typeof(FiltreDoublonEcriture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);

                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Ecriture>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IDoublonEcritureService), "DonnerListeDoublonEcritures", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { filtreEcriture_innerParameter });
                    }
                    catch (System.Exception e)
                    {
                        // _retry is 0 on the first failure and lets OnExceptionCall see how many
                        // attempts have already failed; a true result repeats the wrap and send
                        // from the top of the loop.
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

                        // The operation takes no arguments, so an empty parameter array is sent,
                        // and the name string must stay equal to the interface method's name
                        // because nothing checks it at compile time.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierNombreEcritureDoublon>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IDoublonEcritureService), "DonnerListeDossierNombreEcritureDoublon", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {  });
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

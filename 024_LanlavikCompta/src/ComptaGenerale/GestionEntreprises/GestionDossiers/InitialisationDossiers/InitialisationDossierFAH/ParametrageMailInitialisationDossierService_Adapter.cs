/*
 * Service-side stub that implements IParametrageMailInitialisationDossierServiceDynamic_ForWCF by
 * forwarding ObtenirParametrage to the IParametrageMailInitialisationDossierService held by
 * StandardServiceStubBase, the reverse of the client adapter. Only the implicit parameterless
 * constructor exists.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;

    // Defines a service's stub based on the service's WCF interface.
    public class ParametrageMailInitialisationDossierService_Adapter:Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParametrageMailInitialisationDossierService>, IParametrageMailInitialisationDossierServiceDynamic_ForWCF
    {
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ObtenirParametrage()
        {
            this.BeforeCall("ObtenirParametrage");
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ___result;
            
            try
            {
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // base.InnerInterface reaches the base member directly, and the result,
                        // null included, is returned as is, after which the finally still calls
                        // AfterCall.
                        ___result = base.InnerInterface.ObtenirParametrage();

                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        if (this.OnExceptionCall(___ex, i))
                        {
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
                this.AfterCall("ObtenirParametrage");
            }
        }
    }
}

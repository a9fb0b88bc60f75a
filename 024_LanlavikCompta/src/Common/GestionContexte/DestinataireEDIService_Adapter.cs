/*
 * Works in the opposite direction to DestinataireEDIServiceDynamic_ForWCF_Adapter: it exposes an
 * inner IDestinataireEDIService, reached through StandardServiceStubBase, as
 * IDestinataireEDIServiceDynamic_ForWCF. Its one method is a direct forward inside the shared
 * BeforeCall, retry and AfterCall bracket.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contexte;

namespace Lanlavik.Compta.Common.GestionContexte
{
    /// <summary>
    /// No constructor is declared, so C# supplies a parameterless one that calls the base's.
    /// </summary>
    public class DestinataireEDIService_Adapter : StandardServiceStubBase<IDestinataireEDIService>, IDestinataireEDIServiceDynamic_ForWCF
    {
        #region Method MettreAJourContexteTravailPourDossierPermanent
        
        public virtual Lanlavik.Data.BusinessResult<DonneeParamCTXComptaMetierNonRequete> MettreAJourContexteTravailPourDossierPermanent(ContexteTravail contexteTravail)
        {
            this.BeforeCall("MettreAJourContexteTravailPourDossierPermanent");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        return this.InnerInterface.MettreAJourContexteTravailPourDossierPermanent(contexteTravail);
                    }
                    catch (System.Exception e)
                    {
                        // OnExceptionCall receives each failure together with the number of
                        // retries so far. A false answer rethrows the original exception.
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("MettreAJourContexteTravailPourDossierPermanent");
            }
        }
        #endregion
    }
}

/*
 * Server-side stub working in the opposite direction: it implements the
 * IInfoClotureContratServiceDynamic_ForWCF contract and forwards each call to the
 * IInfoClotureContratService implementation held by StandardServiceStubBase, under the same hook
 * and retry bracket as the client adapter.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;

    ///<summary>
    ///This class is used as an adapter for the service implementation to be hosted in any
    ///ServiceModel mechanism.
    ///</summary>
    public class InfoClotureContratService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Contrat.IInfoClotureContratService>, Lanlavik.Compta.ComptaGenerale.Contrat.IInfoClotureContratServiceDynamic_ForWCF {

        /// <summary>
        /// Passes both arguments straight to InnerInterface; when OnExceptionCall returns true, the
        /// loop repeats the call on the implementation itself, and AfterCall runs once at the end.
        /// </summary>
        public virtual void EnregistrerInfoClotureContrat(Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat infoClotureContrat, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("EnregistrerInfoClotureContrat");
            try {
                int i = 0;
                for (; (true == true); ) {
                    try {
                        base.InnerInterface.EnregistrerInfoClotureContrat(infoClotureContrat, out businessResult);
                        return;
                    }
                    catch (System.Exception e) {
                        if ((this.OnExceptionCall(e, i) == true)) {
                            i = (i + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerInfoClotureContrat");
            }
        }
    }
}

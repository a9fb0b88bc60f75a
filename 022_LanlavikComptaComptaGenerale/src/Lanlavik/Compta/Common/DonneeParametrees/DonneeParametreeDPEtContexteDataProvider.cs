/*
 * Forwards each load request unchanged to the service resolved as
 * IDonneeParametreeDPEtContexteService, looking it up on every call and returning its business
 * result as is.
 */
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    public class DonneeParametreeDPEtContexteDataProvider : IDonneeParametreeDPEtContexte
    {
        public BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid idEntreprise)
        {
            return ServiceProviderHelper<IDonneeParametreeDPEtContexteService>.Instance.ChargerDPEntreprise(idEntreprise);
        }

        public BusinessResult<DonneeParamCTX> ChargerContexte(Guid id, ContexteTravailEdition contexte)
        {
            return ServiceProviderHelper<IDonneeParametreeDPEtContexteService>.Instance.ChargerContexte(id, contexte);
        }
    }
}

/*
 * Exposes, as ITDCMouvementService, two reads over the same FiltreTDCListeMvt, dossier and domain.
 * One returns the movement list and also receives an estPourEcranLettrage flag; the other returns
 * a single TDCMontantEcheance.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;

    [ServiceContract(Name = "ITDCMouvementService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ITDCMouvementServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<TDCMouvement>> ChargerListeMouvementTDCAvecEcheance(FiltreTDCListeMvt filtre, Guid dossierId, int domaineId, bool estPourEcranLettrage);

        [OperationContract]
        Lanlavik.Data.BusinessResult<TDCMontantEcheance> ChargerMontantsEchnances(FiltreTDCListeMvt filtre, Guid dossierId, int domaineId);
    }
}

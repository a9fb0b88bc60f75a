/*
 * Exposes, as ITDCCompteService, one operation that returns a list of account Guids in a
 * BusinessResult. The accounts are chosen by domain, dossier, a required and an optional exercice
 * id, and an estMouvemente flag.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    [ServiceContract(Name = "ITDCCompteService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ITDCCompteServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<Guid>> ChargerListeIdCompteLettrable(int domaineId, Guid dossierId, Guid dernierExoActifId, Nullable<Guid> premierExoActifId, Boolean estMouvemente);
    }
}

/*
 * Exposes, as IRechercheEcrituresService, one search that takes an ExternalContextV1, a dossier
 * and a FiltreRechercheEcritures. It also passes the estControlePreferenceLigneMax flag through
 * and returns the ResultatRechercheEcriture list in a BusinessResult.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures {
    using System;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;

    [ServiceContract(Name = "IRechercheEcrituresService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IRechercheEcrituresServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<ResultatRechercheEcriture>> RechercherEcritures(ExternalContextV1 contexte, Guid dossierId, FiltreRechercheEcritures filtreRecherche, bool estControlePreferenceLigneMax);
    }
}

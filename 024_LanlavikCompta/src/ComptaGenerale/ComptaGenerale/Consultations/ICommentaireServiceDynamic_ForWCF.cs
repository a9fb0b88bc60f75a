/*
 * Exposes, as ICommentaireService, operations on account comments per period. Load, save and
 * delete all take the same dossier, period, account and TypeCommentaireAttendu values, which
 * select the comments each call acts on. Import takes a single ImportCptCommentaire and reports a
 * Boolean, and a separate call acts on a whole dossier by its id alone.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations {
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

    [ServiceContract(Name = "ICommentaireService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ICommentaireServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<CompteCommentairePeriode>> ChargerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire);

        /// <summary>
        /// The key parameters come first and the list comes last. WCF names message parts after
        /// parameters, so renaming any of them changes the wire format.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerListeCompteCommentairePeriode(
            Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire, List<CompteCommentairePeriode> listeCompteCommentairePeriode);

        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Boolean> ImportCompteCommentairePeriode(ImportCptCommentaire importCompteCommentaire);

        [OperationContract]
        Lanlavik.Data.BusinessResult DupliquerCommentairePrestEnClient(Guid dossierId);
    }
}

/*
 * Exposes treatment-report operations as IRapportTraitementsService, each returning a
 * BusinessResult. They list treatment types with or without a per-type count, load a
 * TreatmentReport by functional id or by id, type and information id, save or update a report, and
 * delete reports by date.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes;
using Lanlavik.Progiciel.Data.Treatment;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements {
    using System;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using Lanlavik.Data;

    [ServiceContract(Name = "IRapportTraitementsService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IRapportTraitementsServiceDynamic_ForWCF {
        /// <summary>
        /// Returns a dictionary holding one Int32 per EnumTreatmentType, whereas
        /// ChargerListeTypeTraitement returns only the types for the same parameters.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Dictionary<EnumTreatmentType, Int32>> ChargerListeTypeTraitementAvecComptage(TypeTraitementLookupParams typeTraitementParam);

        [OperationContract]
        Lanlavik.Data.BusinessResult<List<EnumTreatmentType>> ChargerListeTypeTraitement(TypeTraitementLookupParams typeTraitementParam);

        [OperationContract]
        Lanlavik.Data.BusinessResult<TreatmentReport> ChargerRapportTraitementParIdFonctionnel(Guid idFonctionnel, EnumTreatmentType typeRapportTraitement);

        /// <summary>
        /// Reports to delete are selected by a date, a collection of report type ids held as Int32
        /// rather than EnumTreatmentType, a grouping string and an optional TreatmentState.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerRapportTraitementParDate(DateTime date, Collection<Int32> typesRapportsTraitementIds, String grouping, Nullable<TreatmentState> treatmentState);

        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerRapportTraitement(TreatmentReport treatmentReport);

        [OperationContract]
        Lanlavik.Data.BusinessResult<TreatmentReport> ChargerRapportTraitementParId(Guid rapportId, EnumTreatmentType treatmentType, String informationId);

        [OperationContract]
        Lanlavik.Data.BusinessResult MettreAJourRapportTraitement(TreatmentReport rapportTraitement);

    }
}

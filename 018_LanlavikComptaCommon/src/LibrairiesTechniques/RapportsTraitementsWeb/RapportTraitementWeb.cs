/*
 * Plain classes describing a treatment report. The report carries its identifiers, state, type,
 * start date and optional end date, user and computer, a comment, and an array of extra
 * information entries. None of these classes has serialization attributes.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitementsWeb.Enumerations;
using System;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitementsWeb
{
    public class RapportTraitementWeb
    {
        public string Id { get; set; }

        public string DomainId { get; set; }

        public TreatmentStateWeb TreatmentState { get; set; }

        public string Grouping { get; set; }

        public string VersionApplication { get; set; }

        public string Title { get; set; }

        public TreatmentTypeWeb TreatmentType { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// The date is nullable, so a report can exist without an end date.
        /// </summary>
        public DateTime? EndDate { get; set; }

        public string FunctionalId { get; set; }

        public string UserCode { get; set; }

        public string ComputerName { get; set; }

        public string Comment { get; set; }

        public TreatmentReportInformationWeb[] TreatmentReportInformations { get; set; }
    }

    public class TreatmentReportInformationWeb
    {
        public string Id { get; set; }

        public string Comment { get; set; }
    }

    /// <summary>
    /// Type entry pairing a treatment type key and value with an application key and value, under
    /// an integer Id.
    /// </summary>
    public class TreatmentTypeWeb
    {
        public int Id { get; set; }

        public string TreatmentTypeKey { get; set; }

        public string TreatmentTypeValue { get; set; }

        public string TreatmentApplicationKey { get; set; }

        public string TreatmentApplicationValue { get; set; }
    }
}

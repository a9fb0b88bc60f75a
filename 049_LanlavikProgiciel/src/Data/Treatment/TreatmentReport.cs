using System;
using System.Collections.ObjectModel;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Rapport d'un traitement : son type, son état, ses dates et son commentaire.
    /// </summary>
    public class TreatmentReport
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'objet métier traité.
        /// </summary>
        public Guid? FunctionalId { get; set; }

        public int? DomainId { get; set; }

        public TreatmentType TreatmentType { get; set; }

        public TreatmentState TreatmentState { get; set; }

        public string Title { get; set; }

        public char[] Comment { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Grouping { get; set; }

        public string ComputerName { get; set; }

        public string UserCode { get; set; }

        public string VersionApplication { get; set; }

        public Collection<TreatmentReportInformation> TreatmentReportInformations { get; set; }

        /// <summary>
        /// Copie profonde du rapport.
        /// </summary>
        public TreatmentReport DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}

using System.Collections.Generic;

namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Critères de recherche des rapports de traitement d'un domaine : une valeur, un ensemble de
    /// valeurs ou un intervalle de dates par propriété.
    /// </summary>
    public class TreatmentReportFilter
    {
        private readonly Dictionary<TreatmentReportProperty, object> _filtersValues = new Dictionary<TreatmentReportProperty, object>();

        private readonly Dictionary<TreatmentReportProperty, IEnumerable<object>> _setOfFiltersValues = new Dictionary<TreatmentReportProperty, IEnumerable<object>>();

        private readonly Dictionary<TreatmentReportProperty, TreatmentReportFilterDateInterval> _dateIntervalFiltersValues = new Dictionary<TreatmentReportProperty, TreatmentReportFilterDateInterval>();

        public int DomainId { get; set; }

        /// <summary>
        /// La propriété doit valoir exactement la valeur donnée.
        /// </summary>
        public Dictionary<TreatmentReportProperty, object> FiltersValues => _filtersValues;

        /// <summary>
        /// La propriété doit valoir l'une des valeurs données.
        /// </summary>
        public Dictionary<TreatmentReportProperty, IEnumerable<object>> SetOfFiltersValues => _setOfFiltersValues;

        /// <summary>
        /// La date doit être dans l'intervalle donné.
        /// </summary>
        public Dictionary<TreatmentReportProperty, TreatmentReportFilterDateInterval> DateIntervalFiltersValues => _dateIntervalFiltersValues;
    }
}

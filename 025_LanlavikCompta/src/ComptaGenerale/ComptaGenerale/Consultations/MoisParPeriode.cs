using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe représentant une liste de collection de mois
    /// </summary>
    public class MoisParPeriode
    {
        /// <summary>
        /// Mois P
        /// </summary>
        public IntervalleDate MoisP { get; set; }

        /// <summary>
        /// Mois P-1
        /// </summary>
        public IntervalleDate MoisPMoins1 { get; set; }

        /// <summary>
        /// Mois P-2
        /// </summary>
        public IntervalleDate MoisPMoins2 { get; set; }

        /// <summary>
        /// Mois P-3
        /// </summary>
        public IntervalleDate MoisPMoins3 { get; set; }

        /// <summary>
        /// Mois P-4
        /// </summary>
        public IntervalleDate MoisPMoins4 { get; set; }

        /// <summary>
        /// Mois P-5
        /// </summary>
        public IntervalleDate MoisPMoins5 { get; set; }
    }
}

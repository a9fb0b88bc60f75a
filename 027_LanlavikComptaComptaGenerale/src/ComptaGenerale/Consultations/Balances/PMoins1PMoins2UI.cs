using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Variation bounds between P-1 and P-2; every bound is nullable, so null means that bound is
    /// not set.
    /// </summary>
    public class PMoins1PMoins2UI
    {
        /// <summary>
        /// Identity for the data layer; the shown code never assigns it, so it stays Guid.Empty
        /// until a caller sets it.
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Le pourcentage de début de variation entre P-1 et P-2.  Ne peut être négatif.La valeur minimale attendue est de 0.01.
        /// </summary>
        public Decimal? PourcentageDebut { get; set; }

        /// <summary>
        /// Le pourcentage de fin de variation entre P-1 et P-2. Ne peut être négatif.  La valeur minimale attendue est de 0.01.
        /// </summary>
        public Decimal? PourcentageFin { get; set; }

        /// <summary>
        /// La valeur de début de la variation en valeur absolue.
        /// </summary>
        public Decimal? ValeurDebut { get; set; }

        /// <summary>
        /// La valeur de fin de la variation en valeur absolue.
        /// </summary>
        public Decimal? ValeurFin { get; set; }
    }
}

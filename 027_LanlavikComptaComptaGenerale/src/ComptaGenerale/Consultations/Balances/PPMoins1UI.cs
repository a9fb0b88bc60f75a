using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Variation bounds between P and P-1, by amount, by percentage and per quantity; null means
    /// that bound is not set.
    /// </summary>
    public class PPMoins1UI
    {
        /// <summary>
        /// Identity for the data layer; it stays Guid.Empty until a caller sets it.
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Le pourcentage de début de variation entre P et P-1. Ne peut être négatif. La valeur minimale attendue est de 0.01.
        /// </summary>
        public Decimal? PourcentageDebut { get; set; }

        /// <summary>
        /// Le pourcentage de fin de variation entre P et P-1. Ne peut être négatif. La valeur minimale attendue est de 0.01.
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

        /// <summary>
        /// La valeur de début de la variation en pourcentage de la quantité 1 uniquement.
        /// </summary>
        public Decimal? Qte1PourcentageDebut { get; set; }

        /// <summary>
        /// La valeur de fin de la variation en pourcentage de la quantité 1 uniquement.
        /// </summary>
        public Decimal? Qte1PourcentageFin { get; set; }

        /// <summary>
        /// La valeur de début de la variation en pourcentage de la quantité 2 uniquement.
        /// </summary>
        public Decimal? Qte2PourcentageDebut { get; set; }

        /// <summary>
        /// La valeur de fin de la variation en pourcentage de la quantité 2 uniquement
        /// </summary>
        public Decimal? Qte2PourcentageFin { get; set; }

        /// <summary>
        /// La valeur de début de la variation en pourcentage de la quantité 1 pour PxM uniquement.
        /// </summary>
        public Decimal? Qte1PxMPourcentageDebut { get; set; }

        /// <summary>
        /// La valeur de fin de la variation en pourcentage du pxM calculé à l'aide de la quantite 1 uniquement
        /// </summary>
        public Decimal? Qte1PxMPourcentageFin { get; set; }

        /// <summary>
        /// La valeur de début de la variation en pourcentage de la quantité 2 pour PxM uniquement.
        /// </summary>
        public Decimal? Qte2PxMPourcentageDebut { get; set; }

        /// <summary>
        /// La valeur de fin de la variation en pourcentage du pxM calculé à l'aide de la quantite 2 uniquement
        /// </summary>
        public Decimal? Qte2PxMPourcentageFin { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Véhicule de tourisme : plafond des amortissements déductibles
    /// </summary>
    [DataContract]
    public class VehiculeParticulierComptable
    {
        /// <summary>
        /// Date de première mise en circulation
        /// </summary>
        [DataMember]
        public DateTime? DatePremiereMiseEnCirculation { get; set; }

        /// <summary>
        /// Plafond de la base amortissable déductible
        /// </summary>
        [DataMember]
        public decimal? MontantPlafondAmort { get; set; }

        /// <summary>
        /// Montant des amortissements excédentaires des exercices antérieurs
        /// </summary>
        [DataMember]
        public decimal? MontantAmortExcedentaireAnterieur { get; set; }
    }
}

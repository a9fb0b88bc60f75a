using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Levée d'option ou résiliation d'un contrat
    /// </summary>
    [DataContract]
    public class LeveeOptionResiliationContrat
    {
        /// <summary>
        /// Date de rachat (levée d'option)
        /// </summary>
        [DataMember]
        public DateTime? DateRachat { get; set; }

        /// <summary>
        /// Montant du rachat
        /// </summary>
        [DataMember]
        public decimal? MontantRachat { get; set; }

        /// <summary>
        /// Date de résiliation
        /// </summary>
        [DataMember]
        public DateTime? DateResiliation { get; set; }
    }
}

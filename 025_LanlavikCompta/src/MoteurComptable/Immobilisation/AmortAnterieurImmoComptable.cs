using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Amortissements antérieurs à la reprise d'une immobilisation
    /// </summary>
    [DataContract]
    public class AmortAnterieurImmoComptable
    {
        /// <summary>
        /// Cumul des amortissements économiques antérieurs
        /// </summary>
        [DataMember]
        public decimal? MontantAmortEconomiqueAnterieur { get; set; }

        /// <summary>
        /// Nombre d'années restant à amortir
        /// </summary>
        [DataMember]
        public int? NombreAnneeRestant { get; set; }

        /// <summary>
        /// Nombre de mois restant à amortir
        /// </summary>
        [DataMember]
        public int? NombreMoisRestant { get; set; }
    }
}

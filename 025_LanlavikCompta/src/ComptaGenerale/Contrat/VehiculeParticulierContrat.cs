using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Véhicule particulier d'un contrat : informations de TVTS et partie comptable (plafond d'amortissement)
    /// </summary>
    [DataContract]
    public class VehiculeParticulierContrat
    {
        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        [DataMember]
        [Key]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Informations de taxe sur les véhicules de tourisme
        /// </summary>
        [DataMember]
        public InfoTVTS InfosTVTS { get; set; }

        /// <summary>
        /// Partie comptable du véhicule particulier
        /// </summary>
        [DataMember]
        public VehiculeParticulierComptable VehiculeParticulierComptable { get; set; }
    }
}

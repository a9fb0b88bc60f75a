using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Représente un véhicule particulier lié à un contrat.
    /// </summary>
    [DataContract]
    public class VehiculeParticulierContratImport
    {
        /// <summary>
        /// Immatriculation du vehicule.
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = false, MaxLength = 12)]
        public string ImmatriculationVehicule { get; set; }

        /// <summary>
        /// 1 pour un véhicule assujett à la TVTS Tarif Polluants.
        /// 0 sinon.
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = false)]
        public bool? AssujettiTVTS { get; set; }

        /// <summary>
        /// Montant des loyers amortis précédemment pour les véhicules laoués.
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = false)]
		public decimal? MontantAmortExcedentaireAnterieur { get; set; }

        /// <summary>
        /// Date de première mise en circulation obligatoire pour le calcul de plafonnement et de taux de déductibilité.
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false)]
		public DateTime? DatePremiereMiseEnCirculation { get; set; }

        /// <summary>
        /// Montant du plafond d'amortissement pour les véhicules particuliers.
        /// </summary>
        [DataMember]
        [Import(Order = 5, IsObligatoire = false)]
		public decimal? MontantPlafondAmort { get; set; }

        /// <summary>
        /// Puissance fiscale du véhicule.
        /// </summary>
        [DataMember]
        [Import(Order = 6, IsObligatoire = false)]
		public int? PuissanceFiscaleVehicule { get; set; }

        /// <summary>
        /// Taux d'emission Carbonne 2 du vehicule.
        /// </summary>
        [DataMember]
        [Import(Order = 7, IsObligatoire = false)]
		public int? TauxEmissionCO2 { get; set; }

        /// <summary>
        /// Date d'immatriculation du véhicule pour les droits DFS.
        /// </summary>
        [DataMember]
        [Import(Order = 8, IsObligatoire = false)]
		public DateTime? DateImmatriculation { get; set; }

        /// <summary>
        /// Désignation du véhicule sur la carte grise.
        /// </summary>
        [DataMember]
        [Import(Order = 9, IsObligatoire = false, MaxLength = 30)]
		public string DesignationCommerciale { get; set; }

        /// <summary>
        /// Marque du véhicule sur la carte grise.
        /// </summary>
        [DataMember]
        [Import(Order = 10, IsObligatoire = false, MaxLength = 30)]
		public string Marque { get; set; }

        /// <summary>
        /// Véhicule réceptionné en provenance d'un état de l'UE.
        /// </summary>
        [DataMember]
        [Import(Order = 11, IsObligatoire = false)]
		public bool? ObjetReceptionIntraCommunautaire { get; set; }

        /// <summary>
        /// Genre associé au véhicule défini sur la carte grise.
        /// </summary>
        [DataMember]
        [Import(Order = 12, IsObligatoire = false, MaxLength = 30)]
		public string Genre { get; set; }

        /// <summary>
        /// Type de carrosserie associé au véhicule défini sur la carte grise.
        /// </summary>
        [DataMember]
        [Import(Order = 13, IsObligatoire = false, MaxLength = 30)]
		public string TypeCarrosserie { get; set; }

        /// <summary>
        /// Source d'énergie du véhiculesur la carte grise.
        /// </summary>
        [DataMember]
        [Import(Order = 14, IsObligatoire = false)]
		public EnumSourceEnergieVehicule? SourceEnergie { get; set; }

    }
}

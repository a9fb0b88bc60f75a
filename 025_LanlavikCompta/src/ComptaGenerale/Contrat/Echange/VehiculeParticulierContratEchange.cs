using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'objet d'échange des VehiculesParticuliers du contrat
    /// </summary>
    [DataContract]
    public class VehiculeParticulierContratEchange
    {
        #region Propriétés
        /// <summary>
        /// Assujettissement de la TVTS de l'année
        /// </summary>
        [DataMember]
        public bool? AssujettiTVTS { get; set; }
        /// <summary>
        /// Code du contrat associé
        /// </summary>
        [DataMember]
        public Guid ContratId { get; set; }
        /// <summary>
        /// Date d'immatriculation du véhicule
        /// </summary>
        [DataMember]
        public DateTime? DateImmatriculation { get; set; }
        /// <summary>
        /// Date de première mise en circulation du véhicule
        /// </summary>
        [DataMember]
        public DateTime? DatePremiereMiseEnCirculation { get; set; }
        /// <summary>
        /// Immatriculation du véhicule
        /// </summary>
        [DataMember]
        public string ImmatriculationVehicule { get; set; }
        /// <summary>
        /// Montant d'amortissement excédentaire anterieur
        /// </summary>
        [DataMember]
        public decimal? MontantAmortExcedentaireAnterieur { get; set; }
        /// <summary>
        /// Montant du plafond d'amortissement
        /// </summary>
        [DataMember]
        public decimal? MontantPlafondAmort { get; set; }
        /// <summary>
        /// Puissance fiscale du véhicule
        /// </summary>
        [DataMember]
        public int? PuissanceFiscaleVehicule { get; set; }
        /// <summary>
        /// Taux d'émission CO2
        /// </summary>
        [DataMember]
        public int? TauxEmissionCO2 { get; set; }

        /// <summary>
        /// DesignationCommerciale (999KO) du VP dans la fiche VP
        /// </summary>
        [DataMember]
        public string DesignationCommerciale { get; set; }

        /// <summary>
        /// Marque du VP dans la fiche VP
        /// </summary>
        [DataMember]
        public string Marque { get; set; }

        /// <summary>
        /// ObjetReceptionIntraCommunautaire du VP dans la fiche VP
        /// </summary>
        [DataMember]
        public bool? ObjetReceptionIntraCommunautaire { get; set; }

        /// <summary>
        /// Genre and TypeCarrosserie are free strings, unlike SourceEnergie and CategorieVehicule,
        /// which are enums, so their values are not constrained by this contract.
        /// </summary>
        [DataMember]
        public string Genre { get; set; }
        /// <summary>
        /// TypeCarrosserie has no enum and no length rule here; any validation of its content must
        /// happen where the object is filled or read.
        /// </summary>
        [DataMember]
        public string TypeCarrosserie { get; set; }

        /// <summary>
        /// Id du contrat dont ce contrat est l'acquis en remplacement
        /// </summary>
        [DataMember]
        public Guid? AcquisEnRemplacementDeContratId { get; set; }

        /// <summary>
        /// Id du contrat qui remplace ce contrat
        /// </summary>
        [DataMember]
        public Guid? RemplaceParContratId { get; set; }

        /// <summary>
        /// Combustible ou source d'energie du véhicule
        /// </summary>
        [DataMember]
        public EnumSourceEnergieVehicule? SourceEnergie { get; set; }

        #region CD2024-1195 ChampsSupplementaires

        /// <summary>
        /// Categorie du vehicule
        /// </summary>
        [DataMember]
        public EnumCategorieVehicule CategorieVehicule { get; set; }

        #endregion
        #endregion
    }
}

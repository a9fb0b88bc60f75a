using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.MoteurComptable.Immobilisation;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Représente une immobilisation liée à un contrat immobilier.
    /// </summary>
    [DataContract]
    public class ImmoContratImport
    {
        /// <summary>
        /// Date d'amortissement.
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = true)]
		public DateTime? DateAmort { get; set; }

        /// <summary>
        /// Compte comptable de l'immobilisation.
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = true, MaxLength = 12)]
		public string Compte { get; set; }

        /// <summary>
        /// Date à laquelle l'utilisateur à acquis le bien.
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = true)]
		public DateTime DateAcquisition { get; set; }

        /// <summary>
        /// Date de fin du plan d'amortissement de l'immobilisation.
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false)]
		public DateTime? DateFinAmortissement { get; set; }

        /// <summary>
        /// Montant des amortissements économiques antérieurs.
        /// </summary>
        [DataMember]
        [Import(Order = 5, IsObligatoire = false)]
		public decimal? MontantAmortEconomiqueAnterieur { get; set; }

        /// <summary>
        /// Type de plan d'amortissement de l'immobilisation.
        /// </summary>
        [DataMember]
        [Import(Order = 6, IsObligatoire = true)]
		public EnumModeAmortImmo ModeAmort { get; set; }

        /// <summary>
        /// Montant amorti.
        /// </summary>
        [DataMember]
        [Import(Order = 7, IsObligatoire = false, Default = "0")]
		public decimal? MontantAmort { get; set; }

        /// <summary>
        /// Nombre d'année à amortir.
        /// </summary>
        [DataMember]
        [Import(Order = 8, IsObligatoire = false)]
		public int? NombreAnneeAmort { get; set; }

        /// <summary>
        /// Nombre de mois à amortir.
        /// </summary>
        [DataMember]
        [Import(Order = 9, IsObligatoire = false)]
		public int? NombreMoisAmort { get; set; }

        /// <summary>
        /// Taux d'amortissement.
        /// </summary>
        [DataMember]
        [Import(Order = 10, IsObligatoire = false)]
		public decimal? TauxAmort { get; set; }

        /// <summary>
        /// Nombre d'année restant à amortir.
        /// </summary>
        [DataMember]
        [Import(Order = 11, IsObligatoire = false)]
		public int? NombreAnneeRestantAmortir { get; set; }

        /// <summary>
        /// Nombre de mois restant à amortir.
        /// </summary>
        [DataMember]
        [Import(Order = 12, IsObligatoire = false)]
		public int? NombreMoisRestantAmortir { get; set; }

        /// <summary>
        /// Liste des amortissements de l'immobilisation.
        /// </summary>
        [DataMember]
        public List<AmortImmoContratImport> Amortissements { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Représente l'amortissement économique et excédentaire d'un immobilisation lié à un contrat.
    /// </summary>
    [DataContract]
    public class AmortImmoContratImport
    {
        /// <summary>
        /// Le numéro d'ordre du bien lié à l'immobilisation.
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = true)]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// La date de fin de la période pour le calcul de l'amortissement.
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = true)]
        public DateTime DateFinPeriode { get; set; }

        /// <summary>
        /// Le nombre de mois restant à amortir pour l'amortissement économique.
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = false, Default = "0")]
        public int NombreMoisRestantAmortir { get; set; }

        /// <summary>
        /// Le nombre d'année restant à amortir pour l'amortissement économique.
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false, Default = "0")]
        public int NombreAnneeRestantAmortir { get; set; }

        /// <summary>
        /// Montant de la dotation économique pour la période.
        /// </summary>
        [DataMember]
        [Import(Order = 5, IsObligatoire = false)]
        public decimal? MontantAmortEco { get; set; }

        /// <summary>
        /// Montant de la dotation économique précédente.
        /// </summary>
        [DataMember]
        [Import(Order = 6, IsObligatoire = false)]
        public decimal? MontantAmortAnterieurEco { get; set; }

        /// <summary>
        /// Montant du résiduel de l'amortissement économique.
        /// </summary>
        [DataMember]
        [Import(Order = 7, IsObligatoire = false)]
        public decimal? MontantResiduelEco { get; set; }

        /// <summary>
        /// Montant de la dotation excédentaire pour la période.
        /// </summary>
        [DataMember]
        [Import(Order = 8, IsObligatoire = false)]
        public decimal? MontantAmortExcedentaire { get; set; }

        /// <summary>
        /// Montant de la dotation excédentaire précédente.
        /// </summary>
        [DataMember]
        [Import(Order = 9, IsObligatoire = false)]
        public decimal? MontantAmortAnterieurExcedentaire { get; set; }

        /// <summary>
        /// Montant du résiduel de l'amortissement excédentaire.
        /// </summary>
        [DataMember]
        [Import(Order = 10, IsObligatoire = false)]
        public decimal? MontantResiduelExcedentaire { get; set; }
    }
}

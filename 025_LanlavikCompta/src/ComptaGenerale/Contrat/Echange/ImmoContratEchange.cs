using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using System.Collections.Generic;
using Lanlavik.Compta.MoteurComptable.Immobilisation;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'état patrimonial du contrat en cas d'immo (VN, amortissements, info amort ext etc)
    /// </summary>
    [DataContract]
    public class ImmoContratEchange 
    {
        #region Propriétés
        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        [Key]
        [DataMember]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Date du dernier amortissement
        /// </summary>
        [DataMember]
        public DateTime? DateAmort { get; set; }

        /// <summary>
        /// Compte d'immo
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Date d'acquisition
        /// </summary>
        [DataMember]
        public DateTime DateAcquisition { get; set; }

        /// <summary>
        /// Date de fin d'amortissement
        /// </summary>
        [DataMember]
        public DateTime? DateFinAmortissement { get; set; }

        /// <summary>
        /// Montant d'amortissement anterieur hors système
        /// </summary>
        [DataMember]
        public decimal? MontantAmortEconomiqueAnterieur { get; set; }

        #region Infos Amort Externe

        /// <summary>
        /// Mode d'amortissement ÉCO ou FISC
        /// </summary>
        [DataMember]
        public EnumModeAmortImmo ModeAmort { get; set; }

        /// <summary>
        /// Montant de l'amortissement
        /// </summary>
        [DataMember]
        public decimal? MontantAmort { get; set; }

        /// <summary>
        /// Nombre d'années de l'amortissement
        /// </summary>
        [DataMember]
        public int? NombreAnneeAmort { get; set; }

        /// <summary>
        /// Nombre de mois de l'amortissement
        /// </summary>
        [DataMember]
        public int? NombreMoisAmort { get; set; }

        /// <summary>
        /// Taux d'amortissement
        /// </summary>
        [DataMember]
        public decimal? TauxAmort { get; set; }

        /// <summary>
        /// Nombre d'années restant à amortir
        /// </summary>
        [DataMember]
        public int? NombreAnneeRestantAmortir { get; set; }

        /// <summary>
        /// Nombre de mois restant à amortir
        /// </summary>
        [DataMember]
        public int? NombreMoisRestantAmortir { get; set; }

        #endregion

        /// <summary>
        /// Liste d'amortissement
        /// </summary>
        [DataMember]
        public List<AmortImmoContratEchange> Amortissement { get; set; }

        #endregion
    }
}

using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations
{
    /// <summary>
    /// Données d'une immobilisation transférée vers les états financiers (liasse)
    /// </summary>
    [DataContract]
    public class ImmobilisationDonneesEtatsFinanciers
    {
        #region Propriétés

        /// <summary>
        /// Numéro de compte de la ligne
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Type de la ligne
        /// </summary>
        [DataMember]
        public TypeDetail TypeDetail { get; set; }

        /// <summary>
        /// Numéro d'ordre de l'immobilisation
        /// </summary>
        [DataMember]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// Libellé de la ligne
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Mode d'acquisition
        /// </summary>
        [DataMember]
        public ModeAcquisition? ModeAcquisition { get; set; }

        /// <summary>
        /// Date d'acquisition
        /// </summary>
        [DataMember]
        public DateTime DateAcquisition { get; set; }

        /// <summary>
        /// Valeur d'acquisition
        /// </summary>
        [DataMember]
        public decimal ValeurAcquisition { get; set; }

        /// <summary>
        /// Montant de TVA
        /// </summary>
        [DataMember]
        public decimal MontantTVA { get; set; }

        /// <summary>
        /// Valeur amortissable
        /// </summary>
        [DataMember]
        public decimal ValeurAmortissement { get; set; }

        /// <summary>
        /// Mode d'amortissement
        /// </summary>
        [DataMember]
        public ModeAmortissement? ModeAmortissement { get; set; }

        /// <summary>
        /// Taux d'amortissement
        /// </summary>
        [DataMember]
        public int TauxAmortissement { get; set; }

        /// <summary>
        /// Amortissements accumulés des exercices précédents
        /// </summary>
        [DataMember]
        public decimal AmortissementPrecedentAccumule { get; set; }

        /// <summary>
        /// Cumul des amortissements économiques et exceptionnels
        /// </summary>
        [DataMember]
        public decimal AmortissementEconomiqueEtExceptionnel { get; set; }

        /// <summary>
        /// Mode de cession
        /// </summary>
        [DataMember]
        public ModeCession? ModeCession { get; set; }

        /// <summary>
        /// Date de cession
        /// </summary>
        [DataMember]
        public DateTime? DateCession { get; set; }

        /// <summary>
        /// Valeur de cession
        /// </summary>
        [DataMember]
        public decimal ValeurCession { get; set; }

        /// <summary>
        /// Plus ou moins-value à court terme
        /// </summary>
        [DataMember]
        public decimal PlusOuMoinsValueCourtTerme { get; set; }

        /// <summary>
        /// Plus ou moins-value à long terme
        /// </summary>
        [DataMember]
        public decimal PlusOuMoinsValueLongTerme { get; set; }

        /// <summary>
        /// Amortissement excédentaire
        /// </summary>
        [DataMember]
        public decimal AmortissementExcedentaire { get; set; }

        /// <summary>
        /// Amortissement excédentaire des exercices précédents
        /// </summary>
        [DataMember]
        public decimal AmortissementExcedentairePrecedent { get; set; }

        /// <summary>
        /// Amortissements antérieurs accumulés
        /// </summary>
        [DataMember]
        public decimal AmortissementAccumulationAnterieur { get; set; }

        /// <summary>
        /// Amortissement linéaire économique de l'exercice
        /// </summary>
        [DataMember]
        public decimal AmortissementLineaireEconomique { get; set; }

        /// <summary>
        /// Amortissement linéaire exceptionnel de l'exercice
        /// </summary>
        [DataMember]
        public decimal AmortissementLineaireExceptionnel { get; set; }

        /// <summary>
        /// Amortissement dégressif économique de l'exercice
        /// </summary>
        [DataMember]
        public decimal AmortissementDegressifEconomique { get; set; }

        /// <summary>
        /// Amortissement dégressif exceptionnel de l'exercice
        /// </summary>
        [DataMember]
        public decimal AmortissementDegressifExceptionnel { get; set; }

        /// <summary>
        /// Cumul des amortissements de l'exercice
        /// </summary>
        [DataMember]
        public decimal? AmortissementCumulAnnee { get; set; }

        /// <summary>
        /// Cumul des amortissements antérieurs
        /// </summary>
        [DataMember]
        public decimal? AmortissementCumulAnterieur { get; set; }

        /// <summary>
        /// Date de début de la période
        /// </summary>
        [DataMember]
        public DateTime? DateDebutPeriode { get; set; }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        [DataMember]
        public DateTime? DateFinPeriode { get; set; }

        #endregion
    }
}

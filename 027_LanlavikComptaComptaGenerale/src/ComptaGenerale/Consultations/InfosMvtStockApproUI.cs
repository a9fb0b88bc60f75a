using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe représentant les infos concernant les mouvements d'un compte appro
    /// </summary>
    public class InfosMvtStockApproUI
    {
        #region Propriétés

        /// <summary>
        /// Identifiant de la ligne de mouvement
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Pourcentage consommé de l'assiette (0 à 100), ou null si non renseigné
        /// </summary>
        public decimal? PourcentageConsomme { get; set; }

        /// <summary>
        /// Pourcentage en etat magasin de l'assiette (0 à 100), ou null si non renseigné
        /// </summary>
        public decimal? PourcentageEnMagasin { get; set; }

        /// <summary>
        /// Pourcentage en cours de l'assiette (0 à 100), ou null si non renseigné
        /// </summary>
        public decimal? PourcentageEnCours { get; set; }

        /// <summary>
        /// La quantité de la ventilation en stock, null si non défini
        /// </summary>
        public decimal? QuantiteVentilation { get; set; }

        /// <summary>
        /// PU de la ventilation en stock, null si non défini
        /// </summary>
        public decimal? PUVentilation { get; set; }

        /// <summary>
        /// Montant HT de la ventilation en stock, null si non défini
        /// </summary>
        public decimal? AssietteVentilation { get; set; }

        /// <summary>
        /// La date d'opération de l'enregistrement
        /// </summary>
        public DateTime DateOperation { get; set; }

        /// <summary>
        /// Montant HT de la ventilation en stock consommé, null si non défini
        /// </summary>
        public decimal? AssietteConsomme { get; set; }

        /// <summary>
        /// Montant HT de la ventilation en stock en magasin, null si non défini
        /// </summary>
        public decimal? AssietteEnMagasin { get; set; }

        /// <summary>
        /// Montant HT de la ventilation en stock en cours, null si non défini
        /// </summary>
        public decimal? AssietteEnCours { get; set; }

        /// <summary>
        /// Indique si la ligne est modifiable
        /// </summary>
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Code ou libellé associé à la ventilation du stock en magasin (si possible) si non défini
        /// </summary>
        public string RgpActiviteAffectationEnMagasin { get; set; }

        /// <summary>
        /// Code ou libellé associé à la ventilation du stock en cours (si possible) si non défini
        /// </summary>
        public string RgpActiviteAffectationEnCours { get; set; }

        /// <summary>
        /// Code ou libellé associé à la ventilation du stock consommé (si possible) si non défini
        /// </summary>
        public string RgpActiviteAffectationConsomme { get; set; }

        /// <summary>
        /// Récupère l'affectation analytique Normée de la ligne appro affecté en cours
        /// </summary>
        public AffectationAnalytiqueMvtUI AffectationAnalytiqueEnCours { get; set; }

        /// <summary>
        /// Récupère l'affectation analytique Normée de la ligne appro affecté en magasin
        /// </summary>
        public AffectationAnalytiqueMvtUI AffectationAnalytiqueEnMagasin { get; set; }

        /// <summary>
        /// Récupère l'affectation analytique Normée de la ligne appro affecté en consommé
        /// </summary>
        public AffectationAnalytiqueMvtUI AffectationAnalytiqueConsomme { get; set; }

        #endregion
    }
}

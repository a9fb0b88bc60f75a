using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ligne du récapitulatif de TVA d'une écriture en saisie : montant de TVA par taux, avec le mouvement qui la porte.
    /// </summary>
    public class EcritureRecapTVA
    {
        /// <summary>
        /// Nom de la propriété du mouvement de la ligne
        /// </summary>
        public const string MvtUIPropertyName = "MvtUI";

        /// <summary>
        /// Identifiant de la ligne
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de la TVA
        /// </summary>
        public Guid TvaId { get; set; }

        /// <summary>
        /// Code de la TVA
        /// </summary>
        public string CodeTva { get; set; }

        /// <summary>
        /// Taux de la TVA
        /// </summary>
        public decimal? Taux { get; set; }

        /// <summary>
        /// Montant de TVA
        /// </summary>
        public decimal? MontantRecapTVA { get; set; }

        /// <summary>
        /// Sens du montant de TVA
        /// </summary>
        public SensMontant? SensMontantTVA { get; set; }

        /// <summary>
        /// TVA autoliquidée
        /// </summary>
        public bool EstTVAAutoliquidation { get; set; }

        /// <summary>
        /// Format d'affichage du montant
        /// </summary>
        public string FormatMontant { get; set; }

        /// <summary>
        /// Mouvement de TVA de la ligne
        /// </summary>
        public MouvementUI MvtUI { get; set; }
    }
}

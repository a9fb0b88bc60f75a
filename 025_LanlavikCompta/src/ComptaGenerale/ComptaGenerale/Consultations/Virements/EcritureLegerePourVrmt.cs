using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements
{
    /// <summary>
    /// Écriture allégée utilisée pour les listes de prévirement, pré-listes et synthèse du règlement.
    /// </summary>
    public class EcritureLegerePourVrmt
    {
        /// <summary>
        /// Date de dernière de modification de l'écriture 
        /// </summary>
        public DateTime? DtDerniereModif { get; set; }

        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Classe ecriture
        /// </summary>
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        public Guid? MouvementId { get; set; }

        /// <summary>
        /// Identifiant du compte du mouvement
        /// </summary>
        public Guid CompteOrigineIdMvt { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public string LibelleMvt { get; set; }

        /// <summary>
        /// Numéro du mouvement
        /// </summary>
        public string NumeroMvt { get; set; }

        /// <summary>
        /// Date 1 du mouvement
        /// </summary>
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Date 2 du mouvement
        /// </summary>
        public DateTime? Date2 { get; set; }

        /// <summary>
        /// Quantité 1 du mouvement
        /// </summary>
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Quantité 2 du mouvement
        /// </summary>
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Quantité 3 du mouvement
        /// </summary>
        public decimal? Quantite3 { get; set; }

        /// <summary>
        /// Quantité 4 du mouvement
        /// </summary>
        public decimal? Quantite4 { get; set; }

        /// <summary>
        /// Quantité 5 du mouvement
        /// </summary>
        public decimal? Quantite5 { get; set; }

        /// <summary>
        /// Montant débit du mouvement
        /// </summary>
        public decimal? MontantDebitMvt { get; set; }

        /// <summary>
        /// Montant crédit du mouvement
        /// </summary>
        public decimal? MontantCreditMvt { get; set; }

        /// <summary>
        /// Identifiant du compte contrepartie
        /// </summary>
        public Guid? CompteId { get; set; }

        /// <summary>
        /// Est ce que le mouvement est lettré
        /// </summary>
        public bool EstMvtLettre { get; set; }

        /// <summary>
        /// Est ce que le mouvement est pointé
        /// </summary>
        public bool EstMvtPointe { get; set; }
    }
}

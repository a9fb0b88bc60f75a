namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
    using System;

    /// <summary>
    /// One line per movement; debit and credit are nullable, so a line may carry only one side.
    /// </summary>
    public class ResultatRechercheEcriture
    {
        /// <summary>
        /// Id du compte du mouvement
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Date du mouvement
        /// </summary>
        public DateTime DateMvt { get; set; }

        /// <summary>
        /// Id de l'écriture
        /// </summary>
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Intitulé du compte du mouvement
        /// </summary>
        public String LibelleCompte { get; set; }

        /// <summary>
        /// Libellé de l'écriture
        /// </summary>
        public String LibelleEcriture { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public String LibelleMouvement { get; set; }

        /// <summary>
        /// Montant du crédit
        /// </summary>
        public Decimal? MontantCredit { get; set; }

        /// <summary>
        /// Montant du débit
        /// </summary>
        public Decimal? MontantDebit { get; set; }

        /// <summary>
        /// Id du mouvement
        /// </summary>
        public Guid MouvementId { get; set; }

        /// <summary>
        /// Numéro de l'écriture
        /// </summary>
        public String Numero { get; set; }

        /// <summary>
        /// Numéro du compte du mouvement
        /// </summary>
        public String NumeroCompte { get; set; }

        /// <summary>
        /// Numéro de la pièce
        /// </summary>
        public String NumeroPiece { get; set; }
    }
}

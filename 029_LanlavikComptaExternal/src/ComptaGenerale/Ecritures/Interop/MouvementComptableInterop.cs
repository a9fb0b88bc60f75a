using System;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop
{
    /// <summary>
    /// Mouvement d'une écriture comptable transmise par le monde natif
    /// </summary>
    public class MouvementComptableInterop
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro de compte
        /// </summary>
        public string Compte { get; set; }

        /// <summary>
        /// Sens du montant
        /// </summary>
        public SensMontantV1 SensMontant { get; set; }

        /// <summary>
        /// Montant
        /// </summary>
        public decimal Montant { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Code TVA
        /// </summary>
        public string CodeTVA { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        public decimal? TauxTVA { get; set; }

        /// <summary>
        /// Montant hors taxes
        /// </summary>
        public decimal? MontantHt { get; set; }

        /// <summary>
        /// Qualifiant du mouvement
        /// </summary>
        public QualifiantMouvementV1? QualifiantMvt { get; set; }

        /// <summary>
        /// Numéro
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Quantité 1
        /// </summary>
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Quantité 2
        /// </summary>
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Date 1
        /// </summary>
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Date 2
        /// </summary>
        public DateTime? Date2 { get; set; }
    }
}

using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX
{
    /// <summary>
    /// Only Libelle and Numero carry data. Every other member always returns null, since OFX gives
    /// no VAT, quantities, analytics or ledger account.
    /// </summary>
    internal class MouvementReleveBancaireFormatOfx : IMouvementReleveBancaireImport
    {
        /// <summary>
        /// Code TVA
        /// </summary>
        public string CodeTVA
        {
            get { return null; }
        }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Montant HT
        /// </summary>
        public decimal? MontantHT
        {
            get { return null; }
        }

        /// <summary>
        /// Montant TVA
        /// </summary>
        public decimal? MontantTVA
        {
            get { return null; }
        }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        /// <remarks>Ce champ est tronqué à 6 aux extrémités lors de l'enregistrement des résultats de l'import</remarks>
        /// <remarks>voir PreparerImportBase</remarks>
        public string Numero { get; set; }

        /// <summary>
        /// Quantité 1
        /// </summary>
        public decimal? Quantite1
        {
            get { return null; }
        }

        /// <summary>
        /// Quantité 2
        /// </summary>
        public decimal? Quantite2
        {
            get { return null; }
        }
        /// <summary>
        /// Liste des informations d'analytique
        /// </summary>
        public IEnumerable<IAnalytiqueReleveBancaire> ListeAffectationAnalytique
        {
            get { return null; }
        }

        /// <summary>
        /// Numéro de compte
        /// </summary>
        public string NumeroCompte
        {
            get { return null; }
        }
    }
}

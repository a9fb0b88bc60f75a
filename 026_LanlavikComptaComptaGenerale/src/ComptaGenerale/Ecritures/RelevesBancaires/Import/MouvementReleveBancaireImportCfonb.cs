using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    /// <summary>
    /// Représente une instance d'import de mouvement de relevé bancaire provenant d'un fichier Cfonb
    /// </summary>
    class MouvementReleveBancaireImportCfonb : IMouvementReleveBancaireImport
    {

        #region IMouvementReleveBancaireImport Membres

        /// <summary>
        /// Code TVA
        /// </summary>
        public string CodeTVA
        {
            // The Cfonb format carries no VAT code; this, like the amounts and quantities below,
            // is always null and cannot be set.
            get { return null; }
        }

        /// <summary>
        /// Libellé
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
        /// Numéro du mouvement
        /// </summary>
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
        /// Liste des affectations analytiques comptabilisées du mouvement
        /// </summary>
        public IEnumerable<IAnalytiqueReleveBancaire> ListeAffectationAnalytique
        {
            // Always null rather than empty, so callers must check for null before enumerating.
            get { return null; }
        }

        /// <summary>
        /// Le numéro de compte de mouvement
        /// </summary>
        public string NumeroCompte
        {
            get { return null; }
        }

        #endregion

    }
}

using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    /// <summary>
    /// Représente une instance d'import de mouvement de relevé bancaire provenant d'un fichier BAN
    /// </summary>
    public class MouvementReleveBancaireImportBan : IMouvementReleveBancaireImport
    {
        #region IMouvementReleveBancaireImport Membres

        /// <summary>
        /// Code TVA
        /// </summary>
        public string CodeTVA { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Montant HT
        /// </summary>
        public decimal? MontantHT { get; set; }

        /// <summary>
        /// Montant TVA
        /// </summary>
        public decimal? MontantTVA { get; set; }

        /// <summary>
        /// Quantite 1
        /// </summary>
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Quantite 2
        /// </summary>
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// L'id de l'opération de relevé bancaire
        /// </summary>
        public Guid OperationReleveId { get; set; }

        /// <summary>
        /// Le numero du mouvement
        /// </summary>
        public String Numero { get; set; }

        /// <summary>
        /// Le numéro de compte de mouvement
        /// </summary>
        public string NumeroCompte { get; set; }
        
        /// <summary>
        /// Liste des affectations analytiques du mouvement
        /// </summary>
        public List<AnalytiqueReleveBancaireImportBan> ListeAffectationAnalytique { get; set; }

        IEnumerable<IAnalytiqueReleveBancaire> IMouvementReleveBancaireImport.ListeAffectationAnalytique
        {
            // Returns the typed list itself, which is null until the first analytic allocation is
            // added.
            get { return ListeAffectationAnalytique; }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    /// <summary>
    /// Entité provisoire pour l'import d'un mouvement d'opération d'un relevé bancaire depuis le XML de la plateforme
    /// </summary>
    public class MouvementReleveBancaireImportPlateforme : IMouvementReleveBancaireImport
    {
        #region Propriétés

        /// <summary>
        /// Code TVA du mouvement
        /// </summary>
        public String CodeTVA { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public String Libelle { get; set; }

        /// <summary>
        /// Montant HT du mouvement
        /// </summary>
        public Decimal? MontantHT { get; set; }

        /// <summary>
        /// Montant TVA du mouvement
        /// </summary>
        public Decimal? MontantTVA { get; set; }

        /// <summary>
        /// Quantite 1 du mouvement
        /// </summary>
        public Decimal? Quantite1 { get; set; }

        /// <summary>
        /// Quantite 2 du mouvement
        /// </summary>
        public Decimal? Quantite2 { get; set; }

        /// <summary>
        /// L'id de l'opération de relevé bancaire
        /// </summary>
        public Guid OperationReleveId { get; set; }

        /// <summary>
        /// Numéro du mouvement
        /// </summary>
        public String Numero { get; set; }

        /// <summary>
        /// Numéro du compte
        /// </summary>
        public String NumeroCompte { get; set; }

        /// <summary>
        /// Liste des affectations analytiques du mouvement
        /// </summary>
        public IEnumerable<IAnalytiqueReleveBancaire> ListeAffectationAnalytique
        {
            // A new empty list is returned on every read, so items added to the result are never
            // kept and this type never carries analytic allocations.
            get { return new List<IAnalytiqueReleveBancaire>(); }
        }

        #endregion
    }
}

using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe d'un mouvement d'une écriture comptable
    /// </summary>
    public class MouvementComptable : IMouvementComptableV1
    {
        #region Properties

        /// <summary>
        /// Id du mouvement
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Numéro du compte
        /// </summary>
        public string Compte { get; set; }
        /// <summary>
        /// Sens du montant
        /// </summary>
        public SensMontantV1 SensMontant { get; set; }
        /// <summary>
        /// Montant du mouvement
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
        /// Montant hors taxe
        /// </summary>
        public decimal? MontantHt { get; set; }
        /// <summary>
        /// Qualifiant du mouvement
        /// </summary>
        public QualifiantMouvementV1? QualifiantMvt { get; set; }
        /// <summary>
        /// Numéro du mouvement
        /// </summary>
        public string Numero { get; set; }
        /// <summary>
        /// Première quantité
        /// </summary>
        public decimal? Quantite1 { get; set; }
        /// <summary>
        /// Seconde quantité
        /// </summary>
        public decimal? Quantite2 { get; set; }
        /// <summary>
        /// Première date
        /// </summary>
        public DateTime? Date1 { get; set; }
        /// <summary>
        /// Seconde date
        /// </summary>
        public DateTime? Date2 { get; set; }
        /// <summary>
        /// TVA des tiers
        /// </summary>
        public IEnumerable<ITVATiersV1> TVATiers { get; set; }
        /// <summary>
        /// Echéances du mouvement
        /// </summary>
        public IEnumerable<IEcheanceComptableV1> Echeances { get; set; }
        /// <summary>
        /// Affectations analytiques du mouvement
        /// </summary>
        public IEnumerable<IAffectationAnalytiqueComptableV1> AffectationsAnalytiques { get; set; }
        #endregion Properties
    }
}

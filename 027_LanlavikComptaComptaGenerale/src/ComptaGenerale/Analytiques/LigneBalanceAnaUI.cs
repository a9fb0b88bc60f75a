using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne de balance retournée lors de la consultation de la balance analytique.
    /// </summary>
    public class LigneBalanceAnaUI
    {
        #region Propriétés

        /// <summary>
        /// Classe d'écriture obtenue lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary>
        /// Identifiant du compte affecté dans la désignation du flux conversion
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Cumul au crédit des montants analytiques obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulMontantCredit { get; set; }

        /// <summary>
        /// Cumul au débit des montants analytiques obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulMontantDebit { get; set; }

        /// <summary>
        /// Cumul de la quantité 1 obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulQuantite1 { get; set; }

        /// <summary>
        /// Cumul de la quantité 2 obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulQuantite2 { get; set; }

        /// <summary>
        /// Cumul du SoldeCredit + SoldeDebit.
        /// </summary>
        public decimal? CumulSolde { get; set; }

        /// <summary>
        /// Solde analytique crédit obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulSoldeCredit { get; set; }

        /// <summary>
        /// Solde analytique débit obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulSoldeDebit { get; set; }

        /// <summary>
        /// Solde fiscal obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulSoldeFiscal { get; set; }

        /// <summary>
        /// Solde gestion obtenu lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? CumulSoldeGestion { get; set; }

        /// <summary>
        /// Identifiant du dossier en cours de calcul de balance analytique.
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Ecart entre le fiscal et le gestion non arrondi.
        /// </summary>
        public decimal? EcartFiscalGestion { get; set; }

        /// <summary>
        /// Indicateur de feuille CA/Indicateur de F9 coché dans la quittance.
        /// </summary>
        public bool EstAffectationDirecte { get; set; }

        /// <summary>
        /// Indicateur de structure.
        /// </summary>
        public bool EstStructure { get; set; }

        /// <summary>
        /// Identifiant de l'exercice en cours de traitement.
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Prix moyen associé à la quantité 1 calculée lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? PUQuantite1 { get; set; }

        /// <summary>
        /// Prix moyen associé à la quantité 2 calculée lors de l'agrégation/les regroupements suivant les cas d'utilisation.
        /// </summary>
        public decimal? PUQuantite2 { get; set; }

        /// <summary>
        /// Identifiant de la quantite 1 affectée en compte.
        /// </summary>
        public Guid? Quantite1AnaId { get; set; }

        /// <summary>
        /// Identifiant de la quantite 2 affectée en compte.
        /// </summary>
        public Guid? Quantite2AnaId { get; set; }

        /// <summary>
        /// Il reste les IT movachq en CA / F9 non cochée et Zone miroir de sélection structure non cochée.
        /// Il ne reste que les IT Movachqs de l'axe / Structure administrative ou les 
        /// F9 non cochées de l'axe / Structure administrative ou pas d'IT axe ou Axe = Structure.
        /// </summary>
        public List<ActiviteCalculAnalytiqueUI> ListeActiviteAxe { get; set; }

        /// <summary>
        /// The activity line this one comes from; it may be null.
        /// </summary>
        public ActiviteCalculAnalytiqueUI LienActiviteOrigine { get; set; }

        #endregion
    }
}

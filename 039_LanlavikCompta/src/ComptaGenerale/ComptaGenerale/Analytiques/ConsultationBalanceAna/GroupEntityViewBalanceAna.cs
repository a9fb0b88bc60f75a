/*
 * Builds the figures shown on the total row of one group in a grouped list of analytic balance
 * lines. The base class's RecursiveItems are exposed again, typed as LigneBalanceAnaUIView. The
 * label, the module and the analytic quantities are read from the first leaf. The solde and
 * quantity totals come from DataTotal, filtered by the group's Criterias. Each unit price divides
 * the group's TotalSolde by a quantity, and yields null rather than dividing by zero or by a
 * missing total.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAna
 {
    /// <summary>
    /// Group node whose members assume the group has at least one leaf: GetModule and Libelle call
    /// First() without a guard and throw InvalidOperationException on an empty group.
    /// </summary>
    public class GroupEntityViewBalanceAna : GroupEntityViewBase
    {
        //========================================================================================================================

        /// <summary>
        /// Liste des élements de groupe (les feuilles)
        /// </summary>
        public new IEnumerable<LigneBalanceAnaUIView> RecursiveItems
        {
            get
            {
                // The as cast yields null for any base item that is not a LigneBalanceAnaUIView
                // instead of throwing, so callers of First() may receive null.
                foreach (object item in base.RecursiveItems)
                    yield return item as LigneBalanceAnaUIView;
            }
        }

        //========================================================================================================================

        /// <summary>
        /// Retourne le module parent à partir d'un des objets de la listview normale
        /// </summary>
        public IUIModule GetModule
        {
            get
            {
                // The group has no module of its own, so it takes the one of its first leaf.
                return RecursiveItems.First().Module;
            }
        }

        //========================================================================================================================

        public string Libelle
        {
            get
            {
                StringBuilder resultat = new StringBuilder();
                // Only the first leaf's axis activity list is inspected, so the group is labelled
                // by that leaf's activity.
                var liste = this.RecursiveItems.First().ListeActiviteAxe;
                // An empty list and a first entry without an Activite both fall back to the
                // unassigned label.
                if (liste.Count > 0 && liste[0].Activite != null)
                {
                    resultat.AppendFormat("{0} {1}",
                                          ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.LigneTotal"),
                                          liste[0].Activite.Libelle);
                }
                else
                {
                    // Example: a group whose first leaf has no activity reads as the total label
                    // followed by the unassigned-grouping label.
                    resultat.AppendFormat("{0} {1}",
                                          ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.LigneTotal"),
                                          ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.RegroupementNonAffecte"));

                }
                return resultat.ToString();
            }
        }

        //========================================================================================================================

        /// <summary>
        /// Retourne : TotalSolde/TotalQuantite1
        /// </summary>
        [DependOn("DataTotal.TotalSolde")]
        [DependOn("DataTotal.TotalQuantite1")]
        public decimal? PUQuantite1Total
        {
            get
            {
                // The count guard makes an empty group return null without querying DataTotal.
                if (this.RecursiveItems != null && this.RecursiveItemsCount > 0)
                {
                    // Both totals are read with the same Criterias, so the numerator and the
                    // denominator cover the same lines of the group.
                    decimal? dn = DataTotal.GetTotal("TotalSolde", this.Criterias);
                    decimal? dr = DataTotal.GetTotal("TotalQuantite1", this.Criterias);

                    // Returns the quotient only when both totals exist and the quantity is
                    // non-zero. For example, TotalSolde 1200 and TotalQuantite1 300 give 4, while
                    // a quantity of 0 gives null instead of a DivideByZeroException.
                    if (dn != null && dr != null)
                        if (dr != 0 && dn != null && dr != null)
                            return dn.Value / dr.Value;
                }

                return null;
            }
        }

        //========================================================================================================================

        /// <summary>
        /// Retourne : TotalSolde/TotalQuantite2
        /// </summary>
        [DependOn("DataTotal.TotalSolde")]
        [DependOn("DataTotal.TotalQuantite2")]
        public decimal? PUQuantite2Total
        {
            get
            {
                // Same computation as PUQuantite1Total, but the divisor is TotalQuantite2.
                if (this.RecursiveItems != null && this.RecursiveItemsCount > 0)
                {
                    decimal? dn = DataTotal.GetTotal("TotalSolde", this.Criterias);
                    decimal? dr = DataTotal.GetTotal("TotalQuantite2", this.Criterias);

                    if (dn != null && dr != null)
                        if (dr != 0 && dn != null && dr != null)
                            return dn.Value / dr.Value;
                }
                return null;
            }
        }

        //========================================================================================================================

        public decimal? ValeurQuantiteAna1
        {
            get
            {
                if (this.RecursiveItems != null && this.RecursiveItemsCount > 0)
                {
                    // The group shows the first leaf's analytic quantity as its own; the other
                    // leaves' values are neither summed nor compared.
                    return RecursiveItems.First().ValeurQuantiteAna1;
                }

                return null;


            }
        }

        //========================================================================================================================
        /// <summary>
        /// Retourne : TotalSolde/ValeurQuantiteAna1
        /// </summary>
        [DependOn("DataTotal.TotalSolde")]
        public decimal? PUQuantiteAna1
        {
            get
            {

                if (this.RecursiveItems != null && this.RecursiveItemsCount > 0)
                {
                    // Unlike the quantity-based prices, the divisor here is the first leaf's
                    // ValeurQuantiteAna1 rather than a DataTotal total, and only TotalSolde is
                    // declared in DependOn.
                    decimal? dn = DataTotal.GetTotal("TotalSolde", this.Criterias);

                    if (dn != null)
                    {
                        // Example: TotalSolde 500 with ValeurQuantiteAna1 20 gives 25; a null or
                        // zero analytic quantity gives null.
                        if (ValeurQuantiteAna1 != null && ValeurQuantiteAna1 != 0 && dn != null && ValeurQuantiteAna1 != null)
                            return dn.Value / ValeurQuantiteAna1.Value;
                    }
                }

                return null;
            }
        }


        //========================================================================================================================

        public decimal? ValeurQuantiteAna2
        {
            get
            {
                if (this.RecursiveItems != null && this.RecursiveItemsCount > 0)
                {
                    // Mirrors ValeurQuantiteAna1, reading the first leaf's second analytic
                    // quantity.
                    return RecursiveItems.First().ValeurQuantiteAna2;
                }

                return null;


            }
        }

        //========================================================================================================================
        /// <summary>
        /// Retourne : TotalSolde/ValeurQuantiteAna2
        /// </summary>
        [DependOn("DataTotal.TotalSolde")]
        public decimal? PUQuantiteAna2
        {
            get
            {

                if (this.RecursiveItems != null && this.RecursiveItemsCount > 0)
                {
                    decimal? dn = DataTotal.GetTotal("TotalSolde", this.Criterias);

                    if (dn != null)
                    {
                        // Same rule as PUQuantiteAna1, with ValeurQuantiteAna2 as the divisor: the
                        // result is null when that value is null or zero.
                        if (ValeurQuantiteAna2 != null && ValeurQuantiteAna2 != 0 && dn != null && ValeurQuantiteAna2 != null)
                            return dn.Value / ValeurQuantiteAna2.Value;
                    }
                }

                return null;
            }
        }

        //========================================================================================================================
    }
}

/*
 * Orders activity rows first by grouping, comparing groupings with the current culture and
 * ignoring case, and puts blank groupings after non-blank ones. Within one grouping, rows flagged
 * as totals go after ordinary rows. Total rows are ranked among themselves by label, and ordinary
 * rows are ranked by their assembled activity code.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    public class ILigneActiviteUIComparer : IComparer<LigneActiviteUI>
    {
        public int Compare(LigneActiviteUI x, LigneActiviteUI y)
        {
            int retour = 0;
            // Groupings are compared only when at least one is non-blank. Two blank groupings
            // count as equal and fall through to the within-grouping rules.
            if (!(string.IsNullOrWhiteSpace(x.Regroupement) && string.IsNullOrWhiteSpace(y.Regroupement)))
            {
                retour = x.Regroupement.CompareTo(y.Regroupement, StringComparison.CurrentCultureIgnoreCase);
            }

            if (retour == 0)
            {
                retour = CompareMemeRegroupement(x, y);
            }
            else if (string.IsNullOrWhiteSpace(x.Regroupement))
            {
                retour = 1;
            }
            else if (string.IsNullOrWhiteSpace(y.Regroupement))
            {
                retour = -1;
            }

            return retour;
        }

        private static int CompareMemeRegroupement(LigneActiviteUI x, LigneActiviteUI y)
        {
            int retour = 0;
            // Since && binds tighter than ||, this holds when x has either total flag set and y
            // does not have that same flag set. The total row then sorts last.
            if (x.EstLigneTotalGlobal && !y.EstLigneTotalGlobal ||
                x.EstLigneTotal && !y.EstLigneTotal)
            {
                retour = 1;
            }
            else if (y.EstLigneTotalGlobal && !x.EstLigneTotalGlobal ||
                     y.EstLigneTotal && !x.EstLigneTotal)
            {
                retour = -1;
            }
            else if (y.EstLigneTotalGlobal && x.EstLigneTotalGlobal ||
                     x.EstLigneTotal && y.EstLigneTotal)
            {
                // Two total rows of the same kind are ordered by label, ignoring case in the
                // current culture.
                retour = x.LibelleActivite.CompareTo(y.LibelleActivite, StringComparison.CurrentCultureIgnoreCase);
            }
            else
            {
                // Ordinary rows are compared on the assembled activity code, ordinally and
                // ignoring case.
                retour = CodeActiviteRules.AssemblerCodeActivite(x.CodeActivite).CompareTo(CodeActiviteRules.AssemblerCodeActivite(y.CodeActivite), StringComparison.OrdinalIgnoreCase);
            }

            return retour;
        }
    }
}

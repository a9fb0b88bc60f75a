/*
 * Returns the activity rows in the display order set by ILigneActiviteUIComparer. OrderBy is lazy
 * and stable, so rows that compare equal keep their input order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    public static class LigneActiviteUIRules
    {
        public static IEnumerable<LigneActiviteUI> TrierListeLigneActiviteUI(IEnumerable<LigneActiviteUI> listeLigneActiviteUI)
        {
            return listeLigneActiviteUI.OrderBy(a => a, new ILigneActiviteUIComparer());
        }
    }
}

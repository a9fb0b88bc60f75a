/*
 * Groups analytic calculation lines and gives each group a caption built from its first line's
 * account number, entry class resource text and item count.
 */
#region Namespace

using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationCalculsAnalytiques
{
	public class GroupEntityViewCalculsAna : GroupEntityViewBase
    {
		public new IEnumerable<LigneCalculAnalytiqueView> RecursiveItems
		{
			// Cast is lazy, so an item of another type only fails when the sequence is read.
			get { return base.RecursiveItems.Cast<LigneCalculAnalytiqueView>(); }
		}

        [DependOnAttribute("GroupName")]
        [DependOnAttribute("ItemsCount")]
		public string Caption
		{
            get
			{
			    // First() throws if the group holds no items.
			    var ligneCalculAnalytique = RecursiveItems.First();                
                // For account 411 and 3 items this gives "411 / <class text> (3)".
                return ligneCalculAnalytique.Compte.CompteInfosBase.Compte.ToString() + " / " +
                       EnumHelper.GetResourceString(ligneCalculAnalytique.ClasseEcriture) +
                       " (" + ItemsCount.ToString() + ")";
			}
		}
    }
}

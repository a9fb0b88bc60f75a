/*
 * Groups consultation rows of contract charge closings and exposes the totals that the group
 * header binds to. RecursiveItems retypes the base rows, TotalChargesComptabilite reads the
 * accounting amount from the first row, TotalEcart subtracts the group's summed net charges from
 * it, and CouleurEcartCumul turns a nonzero gap into a highlight brush. The DependOn attributes
 * chain these properties so that a change in ItemsCount or the net-charges total refreshes the
 * caption, the gap and the colour.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Windows.Data;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class GroupEntityViewChargeContrat : GroupEntityViewBase
    {
        public new IEnumerable<LigneClotureConsultationContratVisuelView> RecursiveItems
        {
            get
            {
                // The explicit element type makes foreach cast each base item, so any row of
                // another type throws while the sequence is being enumerated.
                foreach (LigneClotureConsultationContratVisuelView ligneClotureConsultationContratVisuelView in base.RecursiveItems)
                {
                    yield return ligneClotureConsultationContratVisuelView;
                }
            }
        }

        [DependOn("ItemsCount")]
        public string Caption
        {
            get
            {
                string str = GroupName.ToString();
                // With 3 rows the caption reads "Name (3)"; an empty group shows the bare name.
                if (ItemsCount >= 1)
                {
                    str = GroupName + " (" + ItemsCount + ")";
                }
                return str;
            }
        }


        public decimal TotalChargesComptabilite
        {
            get
            {
                // First() throws on a group with no rows; the accounting amount is read from the
                // first row only, and a null amount counts as zero.
                LigneClotureConsultationContratVisuelView ligne = this.RecursiveItems.First();
                return ligne.MontantRegroupementComptabilite.GetValueOrDefault();
            }
        }

        [DependOn("DataTotal.MontantEcart")]
        public decimal TotalEcart
        {
            get
            {
                // Example: accounting amount 1000 minus summed net charges 950 gives a gap of 50;
                // a null total counts as zero.
                return TotalChargesComptabilite - DataTotal.GetTotal(LigneClotureConsultationContratVisuelView.MontantChargesNettesProperty.Name, this.Criterias).GetValueOrDefault();
            }
        }

        [DependOn("TotalEcart")]
        public System.Windows.Media.Brush CouleurEcartCumul
        {
            get
            {
                // Any nonzero gap, negative or positive, takes the shared application brush
                // resource.
                if (this.TotalEcart != 0)
                    return (System.Windows.Media.Brush)(System.Windows.Application.Current.FindResource("xKeyBrushForegroundConsultationEcartGroupe"));
                else
                    return System.Windows.Media.Brushes.Black;
            }
        }
    }
}

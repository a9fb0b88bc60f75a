/*
 * Exposes a group of VAT recap rows as typed items, with a caption and VAT rates for the group.
 * The rates come from the group's running totals, filtered by the group's own criteria, and are
 * passed to CalculTVARules.CalculerTaux.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecap;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecap
{
	public class GroupEntityViewConsultationTVARecap : GroupEntityViewBase
	{
		public IEnumerable<DeclarationTVASyntheseUIView> RecursiveItems
		{
			get
			{
				foreach (var item in base.RecursiveItems)
				{
					// The cast throws InvalidCastException if the group holds any item that is not
					// a DeclarationTVASyntheseUIView.
					yield return (DeclarationTVASyntheseUIView)item;
				}
			}
		}

		[DependOn("GroupName")]
		[DependOn("ItemsCount")]
		public string Caption
		{
			get
			{
				// Builds the caption from the first item's label, so an empty group throws here.
				// For example, label "Normal" with 3 items gives "Normal (3)".
				return this.RecursiveItems.First<DeclarationTVASyntheseUIView>().LibelleTypeCodeTVA + " (" + base.ItemsCount.ToString() + ")";
			}
		}

		[DependOn("DataTotal.MontantHTRecap")]
		[DependOn("DataTotal.MontantTVARecap")]
		public decimal? TotalTauxCalcule
		{
			get
			{
				// Both totals use the group's criteria, so the rate covers only this group's rows.
				// The BtoC rate below uses the same HT total.
				var montantHT = base.DataTotal.GetTotal("MontantHTRecap", base.Criterias);
				return CalculTVARules.CalculerTaux(base.DataTotal.GetTotal("MontantTVARecap", base.Criterias), montantHT);
			}
		}

		[DependOn("DataTotal.MontantHTRecap")]
		[DependOn("DataTotal.MontantTVARecapBtoC")]
		public decimal? TotalTauxCalculeBtoC
		{
			get
			{
				var montantHT = base.DataTotal.GetTotal("MontantHTRecap", base.Criterias);
				return CalculTVARules.CalculerTaux(base.DataTotal.GetTotal("MontantTVARecapBtoC", base.Criterias), montantHT);
			}
		}
	}
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEcarts
{
	using System.Collections.Generic;
	using System.Linq;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
	using Lanlavik.Data;
	using Lanlavik.Windows.Data;
	using IE = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVASyntheseUIView;

	/// <summary>
	///Cette classe implemente le GroupEntitiyView de DeclarationTVASyntheseUIView 
	///</summary>
	public class GroupEntityViewConsultationTVAEcarts : GroupEntityViewBase
	{
		/// <summary>
		/// Collection récursive des éléments de groupe
		///</summary>
		public new IEnumerable<IE> RecursiveItems
		{
			get
			{
				// Each item is cast to the view type; an item of another type throws
				// InvalidCastException during enumeration.
				foreach (var item in base.RecursiveItems)
				{
					yield return (IE)item;
				}
			}
		}

		/// <summary>
		/// Accesseur de propriété libelle du groupe afiichant le libellé de la tva et le nombre d'écritures du groupe
		/// Libellé du groupe
		/// </summary>
		[DependOn("GroupName")]
		[DependOn("ItemsCount")]
		public string Caption
		{
			get
			{
				// Throws on an empty group, since First() has no element; the label comes from the
				// first entry only, so all entries in a group are expected to share the same VAT
				// type label.
				return RecursiveItems.First().LibelleTypeCodeTVA + " (" + ItemsCount.ToString() + ")";
			}
		}

		/// <summary>
		///Accesseur de la propriété totalTauxCalcule du groupe
		/// </summary>
		[DependOn("DataTotal.MontantHT")]
		[DependOn("DataTotal.MontantTVA")]
		public decimal? TotalTauxCalcule
		{
			get
			{
				var montantHT = DataTotal.GetTotal("MontantHT", Criterias);
				// The rate is derived from the group's VAT total over its net total, not averaged
				// per entry, so each entry weighs by its amount.
				var taux = CalculTVARules.CalculerTaux(DataTotal.GetTotal("MontantTVA", Criterias), montantHT);
				return taux;
			}
		}

		/// <summary>
		///Accesseur de la propriété totalEcart du groupe
		/// </summary>
		[DependOn("DataTotal.MontantTVA")]
		[DependOn("DataTotal.MontantTVACalcul")]
		public decimal? TotalEcart
		{
			get
			{
				// Both totals use the same Criterias so the gap compares like for like.
				var montantTVA = DataTotal.GetTotal("MontantTVA", Criterias);
				var montantTVACalcul = DataTotal.GetTotal("MontantTVACalcul", Criterias);
				var ecart = CalculTVARules.CalculerEcart(montantTVA, montantTVACalcul);
				return ecart;
			}
		}
	}
}

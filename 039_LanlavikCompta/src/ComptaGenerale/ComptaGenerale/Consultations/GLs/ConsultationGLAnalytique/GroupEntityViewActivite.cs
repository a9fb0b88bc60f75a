/*
 * Groups consultation movement lines and exposes per-group values: a caption with the item count,
 * activity codes, the module, weighted average unit prices and the running balance. Each item
 * comes from the base RecursiveItems, cast to LigneConsultationMvtUIView. The unit prices read
 * totals from DataTotal.GetTotal, filtered by Criterias, and pass them to
 * ConsultationMvtRules.ObtenirMontantPUMoyen. The DependOn attributes name the values each
 * property is derived from.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
	public class GroupEntityViewActivite : GroupEntityViewBase
	{
		/// <summary>
		/// The cast is direct, so enumerating a group that holds anything other than a
		/// LigneConsultationMvtUIView throws InvalidCastException. Items are cast lazily, one at a
		/// time, as the caller enumerates.
		/// </summary>
		public IEnumerable<LigneConsultationMvtUIView> RecursiveItems
		{
			get
			{
				foreach (object groupedEntity in base.RecursiveItems)
				{
					yield return (LigneConsultationMvtUIView)groupedEntity;
				}
			}
		}

		[DependOn("ItemsCount")]
		public string Caption
		{
			get
			{
				// Returning early keeps First() below from throwing on an empty group.
				if (base.ItemsCount == 0)
				{
					return string.Empty;
				}

				// The label comes from the first item only. For example, three items labelled "X"
				// give the caption "X (3)".
				string caption = RecursiveItems.First().RgpActiviteLibelle;

				if (base.ItemsCount >= 1)
				{
					caption = caption + " (" + base.ItemsCount.ToString() + ")";
				}

				return caption;
			}
		}

		public string ActiviteCode
		{
			get
			{
				// Unlike Caption, this has no empty check, so First() throws when the group has no
				// items.
				return RecursiveItems.First().RgpActiviteAffectation;
			}
		}

		/// <summary>
		/// Returns the first non-null value found in group order, skipping items with no
		/// InfosMvtStockAppro, or null if none has one. ActiviteCodeEnCours and
		/// ActiviteCodeConsomme follow the same scan on their own fields.
		/// </summary>
		public string ActiviteCodeEnMagasin
		{
            get
            {
                string str = null;
                foreach (LigneConsultationMvtUIView item in RecursiveItems)
                {
                    if (item.InfosMvtStockAppro != null && item.InfosMvtStockAppro.RgpActiviteAffectationEnMagasin != null)
                    {
                        str = item.InfosMvtStockAppro.RgpActiviteAffectationEnMagasin;
                        break;
                    }
                }
                return str;
            }
        }

        public string ActiviteCodeEnCours
        {
            get
            {
                string str = null;
                foreach (LigneConsultationMvtUIView item in RecursiveItems)
                {
                    if (item.InfosMvtStockAppro != null && item.InfosMvtStockAppro.RgpActiviteAffectationEnCours != null)
                    {
                        str = item.InfosMvtStockAppro.RgpActiviteAffectationEnCours;
                        break;
                    }
                }
                return str;
            }
        }


        public string ActiviteCodeConsomme
        {
            get
            {
                string str = null;
                foreach (LigneConsultationMvtUIView item in RecursiveItems)
                {
                    if (item.InfosMvtStockAppro != null && item.InfosMvtStockAppro.RgpActiviteAffectationConsomme != null)
                    {
                        str = item.InfosMvtStockAppro.RgpActiviteAffectationConsomme;
                        break;
                    }
                }
                return str;
            }
        }


        public IUIModule GetModuleMvt
        {
			get
			{
				// Also uses First(), so it throws on an empty group.
				return RecursiveItems.First().Module;
			}
		}

		[DependOn("DataTotal.Quantite1PourPeriodeConsultation")]
		[DependOn("DataTotal.MontantDebitPourPeriodeConsultation")]
		[DependOn("DataTotal.MontantCreditPourPeriodeConsultation")]
		public decimal? PU1MoyenPondere
		{
			get
			{
				decimal? qte1 = DataTotal.GetTotal(LigneConsultationMvtUIView.Quantite1PourPeriodeConsultationProperty.Name,Criterias);
				decimal? debit = DataTotal.GetTotal(LigneConsultationMvtUIView.MontantDebitPourPeriodeConsultationProperty.Name, Criterias);
				decimal? credit = DataTotal.GetTotal(LigneConsultationMvtUIView.MontantCreditPourPeriodeConsultationProperty.Name, Criterias);
				// A missing total is passed as zero here, whereas PUVentilationMoyenPondere passes
				// nulls through unchanged.
				return ConsultationMvtRules.ObtenirMontantPUMoyen(qte1 ?? 0, debit ?? 0 , credit ?? 0);
			}
		}

		[DependOn("DataTotal.Quantite2PourPeriodeConsultation")]
		[DependOn("DataTotal.MontantDebitPourPeriodeConsultation")]
		[DependOn("DataTotal.MontantCreditPourPeriodeConsultation")]
		public decimal? PU2MoyenPondere
		{
			get
			{
				decimal? qte2 = DataTotal.GetTotal(LigneConsultationMvtUIView.Quantite2PourPeriodeConsultationProperty.Name, Criterias);
				decimal? debit = DataTotal.GetTotal(LigneConsultationMvtUIView.MontantDebitPourPeriodeConsultationProperty.Name, Criterias);
				decimal? credit = DataTotal.GetTotal(LigneConsultationMvtUIView.MontantCreditPourPeriodeConsultationProperty.Name, Criterias);
				return ConsultationMvtRules.ObtenirMontantPUMoyen(qte2 ?? 0, debit ?? 0, credit ?? 0);
			}
		}

		[DependOn("DataTotal.MontantDebitPourPeriodeConsultation")]
		[DependOn("DataTotal.MontantCreditPourPeriodeConsultation")]
		public decimal? PUVentilationMoyenPondere
		{
			get
			{
				// The total is looked up by a dotted path, "InfosMvtStockAppro" + "." + the
				// ventilation quantity name, so it is summed from the nested object.
				decimal? qteVentil = DataTotal.GetTotal(LigneConsultationMvtUIView.InfosMvtStockApproProperty.Name + "." + InfosMvtStockApproUIView.QuantiteVentilationProperty.Name,Criterias);
				decimal? debit = DataTotal.GetTotal(LigneConsultationMvtUIView.MontantDebitPourPeriodeConsultationProperty.Name, Criterias);
				decimal? credit = DataTotal.GetTotal(LigneConsultationMvtUIView.MontantCreditPourPeriodeConsultationProperty.Name, Criterias);
				return ConsultationMvtRules.ObtenirMontantPUMoyen(qteVentil, debit , credit );
			}
		}

		[DependOn("DataTotal.SoldeProgressif")]
		public decimal? SoldeProgressif
		{
			get
			{
				// Takes the balance of the last item in group order. Last() throws on an empty
				// group.
				decimal? soldeprog = this.RecursiveItems.Last().SoldeProgressif;
                // A zero balance is returned as null rather than 0.
                if (soldeprog == 0)
                    soldeprog = null;
                return soldeprog;
			}
		}
	 
	}
}

/*
 * Editable view of one rent payment instalment. Its invoice date, period dates and four optional
 * amounts go through property descriptors, and the static constructor marks each amount as
 * positive-only. The parent selection view supplies the contract, and from it comes the VAT right
 * that decides whether VAT enters MontantTotal. MontantTotal is recalculated through its DependOn
 * links when any amount or that right changes.
 */
using System;

using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer
{
	public class EcheanceContratPaiementLoyerVisuelView : EntityViewBase<EcheanceContratPaiementLoyerVisuel>
	{
		#region Statiques

		/// <summary>
		/// Descriptor for the view instance itself, alongside the value descriptors below.
		/// </summary>
		public static readonly EntityInstanceProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView> EcheanceContratPaiementLoyerVisuelViewInstance = new EntityInstanceProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView>();

		/// <summary>
		/// Each string name matches a wrapper property below and, for amounts, a DependOn name on
		/// MontantTotal.
		/// </summary>
		public static readonly EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, DateTime> DateFactureProperty = new EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, DateTime>("DateFacture"); 
		public static readonly EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, DateTime> DateDebutPeriodeProperty = new EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, DateTime>("DateDebutPeriode"); 
		public static readonly EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, DateTime> DateFinPeriodeProperty = new EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, DateTime>("DateFinPeriode"); 
        
		/// <summary>
		/// Amounts are nullable so an empty field stays distinct from zero.
		/// </summary>
		public static readonly EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?> MontantLoyerProperty = new EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?>("MontantLoyer"); 
		public static readonly EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?> MontantPrestationAnnexeProperty = new EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?>("MontantPrestationAnnexe"); 
		public static readonly EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?> MontantAssuranceProperty = new EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?>("MontantAssurance"); 
		public static readonly EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?> MontantTVAProperty = new EntityValueProperty<EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView, decimal?>("MontantTVA"); 
		
		/// <summary>
		/// Runs once per type, so the input rules are registered once for all instances.
		/// </summary>
		static EcheanceContratPaiementLoyerVisuelView()
		{
			IntialiserEvenementsGlobaux();
			InitialiserRulesSaisie();
			IntialiserEvenementsProperty();

		}
		#endregion Statiques
		
		public EcheanceContratPaiementLoyerVisuelView()
		{
		}
		private static void IntialiserEvenementsGlobaux()
		{
		}
		
#region Regles de saisie

/// <summary>
/// Uses the shared helper to constrain each of the four amounts to positive values.
/// </summary>
private static void InitialiserRulesSaisie()
		{
			
			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantLoyerProperty);

			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantAssuranceProperty);

			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantPrestationAnnexeProperty);

			ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantTVAProperty);
			
		}


#endregion Regles de saisie

		private static void IntialiserEvenementsProperty()
		{
		}

		#region Properties
		
		public PaiementLoyerModule ModuleSaisie
		{
			get
			{
				// The as cast yields null when the view belongs to another kind of module.
				return Module as PaiementLoyerModule;
			}
		}		

		protected SelectionPaiementLoyerVisuelView Selection
		{
			get
			{
				// Null when the parent is not a selection view, which then makes Contrat null too.
				return ParentView as SelectionPaiementLoyerVisuelView;
			}
		}

		protected ContratPaiementLoyerVisuelView Contrat
		{
			get
			{
				// Passes on the null so callers only need to test Contrat.
				if (Selection != null)
				{
					return Selection.Contrat;
				}
				return null;
			}
		}

		/// <summary>
		/// The right depends on the dossier's VAT setting, whether the contract's VAT is
		/// recoverable (the negated TVANonRecuperable flag) and the property type.
		/// </summary>
		public RightType CalculerTVA
		{
			get
			{
				if (Contrat != null)
				{
					return ContratRules.CalculerTVA(this.ModuleSaisie.InstanceFor<ContextDossierCourant>().GereTVA,
					                                !Contrat.TVANonRecuperable,
					                                Contrat.TypeBien);
				}
				// Without a contract the VAT field is hidden and VAT is left out of the total.
				return RightType.Hidden;
			}
		}

		/// <summary>
		/// Each listed name triggers a recomputation of MontantTotal, including CalculerTVA so a
		/// contract change updates the total.
		/// </summary>
		[DependOn("MontantLoyer")]
		[DependOn("MontantPrestationAnnexe")]
		[DependOn("MontantAssurance")]			
		[DependOn("MontantTVA")]
		[DependOn("CalculerTVA")]
		public decimal MontantTotal
		{
			get
			{
				// new decimal() is zero, so the total stays 0 when no rent amount is entered.
				decimal montantTotal = new decimal();
				
				if(MontantLoyer != null)
				{
					BusinessResult result = new BusinessResult();
					// VAT counts only when the right is Update; the other amounts are passed as
					// nullable and the rules decide how nulls count.
					montantTotal = EcheanceContratRules.CalculerMontantTotalEcheance(MontantLoyer.Value,
					                                                                 MontantPrestationAnnexe,
					                                                                 CalculerTVA == RightType.Update,
					                                                                 MontantTVA,
					                                                                 MontantAssurance,
					                                                                 result);
					// Rule violations reach the view through ThrowBusinessResult instead of
					// yielding a silent total.
					if(result.HasViolations())
					{
						ThrowBusinessResult(result);
					}
				}
				
				return montantTotal;
			}
		}		
		#endregion Properties	

		/// <summary>
		/// Each wrapper reads and writes through its descriptor so the view tracks the change.
		/// </summary>
		public DateTime DateFacture
		{
			get
			{
				return GetValue(DateFactureProperty); 
			}
			set
			{
				SetValue(DateFactureProperty, value); 
			}
		}

		public DateTime DateDebutPeriode
		{
			get
			{
				return GetValue(DateDebutPeriodeProperty); 
			}
			set
			{
				SetValue(DateDebutPeriodeProperty, value); 
			}
		}

		public DateTime DateFinPeriode
		{
			get
			{
				return GetValue(DateFinPeriodeProperty); 
			}
			set
			{
				SetValue(DateFinPeriodeProperty, value); 
			}
		}

		public decimal? MontantLoyer
		{
			get
			{
				return GetValue(MontantLoyerProperty); 
			}
			set
			{
				SetValue(MontantLoyerProperty, value); 
			}
		}

		public decimal? MontantPrestationAnnexe
		{
			get
			{
				return GetValue(MontantPrestationAnnexeProperty); 
			}
			set
			{
				SetValue(MontantPrestationAnnexeProperty, value); 
			}
		}

		public decimal? MontantAssurance
		{
			get
			{
				return GetValue(MontantAssuranceProperty); 
			}
			set
			{
				SetValue(MontantAssuranceProperty, value); 
			}
		}

		public decimal? MontantTVA
		{
			get
			{
				return GetValue(MontantTVAProperty); 
			}
			set
			{
				SetValue(MontantTVAProperty, value); 
			}
		}

	}
}

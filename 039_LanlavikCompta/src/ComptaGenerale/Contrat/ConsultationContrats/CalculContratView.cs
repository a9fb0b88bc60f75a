/*
 * Holds one contract's figures (identifier, dates, amounts, cumulative totals and a percentage) as
 * a view over a CalculContrat entity. No value sits in a field of this class: each public property
 * reads and writes through GetValue and SetValue of EntityViewBase, using a static typed
 * descriptor as the key. The static constructor runs once per application domain, after every
 * static descriptor initializer, and registers entry rules on most amount descriptors through
 * Montant. C# runs it before the first instance is created or any static member is used, so all
 * views share descriptors that already carry those rules.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.ComponentModel;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
	/// <summary>
	/// Vue du calcul des charges d'un contrat
	/// </summary>
	public class CalculContratView : EntityViewBase<CalculContrat>
	{
		/// <summary>
		/// This is the only descriptor built with no name string and no value type. It is declared
		/// alongside the value descriptors, but no property below reads it.
		/// </summary>
		public static readonly EntityInstanceProperty<CalculContrat, CalculContratView> CalculContratViewInstance = new EntityInstanceProperty<CalculContrat, CalculContratView>();
		/// <summary>
		/// Each descriptor pairs a string name with a C# type and is shared by every instance as
		/// the lookup key for that value. The string repeats the property name exactly, so renaming
		/// a property without changing its string leaves the two apart.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, Guid> IdContratProperty = new EntityValueProperty<CalculContrat, CalculContratView, Guid>("IdContrat");
		/// <summary>
		/// The contract dates are DateTime?, so a view can hold no start or end date (null) as well
		/// as a real date. No rule is registered on either date below.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, DateTime?> DateDebutContratProperty = new EntityValueProperty<CalculContrat, CalculContratView, DateTime?>("DateDebutContrat");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, DateTime?> DateFinContratProperty = new EntityValueProperty<CalculContrat, CalculContratView, DateTime?>("DateFinContrat");
		/// <summary>
		/// Amounts are decimal? so null can mean "no value" separately from 0. The decimal type
		/// keeps cents exact, for example 0.10 + 0.20 gives exactly 0.30.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantChargesExerciceProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantChargesExercice");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantEcheancesTotaliteProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantEcheancesTotalite");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantLoyersAnterieursProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantLoyersAnterieurs");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantLoyersExerciceProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantLoyersExercice");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantAssurancesProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantAssurances");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantPrestAnnexesProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantPrestAnnexes");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantTVAProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantTVA");
		/// <summary>
		/// The three DerEchPeriode dates carry no rule in InitialiserRulesSaisie, like the contract
		/// dates.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, DateTime?> DerEchPeriodeDateFactureProperty = new EntityValueProperty<CalculContrat, CalculContratView, DateTime?>("DerEchPeriodeDateFacture");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, DateTime?> DerEchPeriodeDateDebutPeriodeProperty = new EntityValueProperty<CalculContrat, CalculContratView, DateTime?>("DerEchPeriodeDateDebutPeriode");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, DateTime?> DerEchPeriodeDateFinPeriodeProperty = new EntityValueProperty<CalculContrat, CalculContratView, DateTime?>("DerEchPeriodeDateFinPeriode");
		/// <summary>
		/// The three DerEchPeriode amount descriptors are the only decimal descriptors not passed
		/// to Montant.ParametrerPropertyMontantPositif: 20 decimal descriptors exist and 17 are
		/// configured.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> DerEchPeriodeMontantLoyerProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("DerEchPeriodeMontantLoyer");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> DerEchPeriodeMontantAssurancesProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("DerEchPeriodeMontantAssurances");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> DerEchPeriodeMontantPrestationAnnexeProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("DerEchPeriodeMontantPrestationAnnexe");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantPrestationsAnterieursProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantPrestationsAnterieurs");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> MontantChargesTTCExerciceProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("MontantChargesTTCExercice");
		/// <summary>
		/// The seven Cumul descriptors from here to CumulChargesTotalContratProperty are all
		/// configured in InitialiserRulesSaisie.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> CumulChargesPeriodeComptabiliseProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("CumulChargesPeriodeComptabilise");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> CumulChargesPeriodeNonComptabiliseProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("CumulChargesPeriodeNonComptabilise");
		/// <summary>
		/// The three descriptors Moins1An, 1A5Ans and Plus5Ans each hold their own value; nothing
		/// in this class adds them together or checks them against CumulChargesTotalContrat.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> CumulChargesMoins1AnProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("CumulChargesMoins1An");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> CumulCharges1A5AnsProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("CumulCharges1A5Ans");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> CumulChargesPlus5AnsProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("CumulChargesPlus5Ans");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> CumulChargesRestantAPayerProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("CumulChargesRestantAPayer");
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> CumulChargesTotalContratProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("CumulChargesTotalContrat");
		/// <summary>
		/// Typed decimal? like the amounts and configured with the same Montant call, so it gets
		/// the same entry rule as the monetary values.
		/// </summary>
		public static readonly EntityValueProperty<CalculContrat, CalculContratView, decimal?> PourcentageChargesPayeesProperty = new EntityValueProperty<CalculContrat, CalculContratView, decimal?>("PourcentageChargesPayees");

		/// <summary>
		/// C# runs every static field initializer above, in order, before this body, so each
		/// descriptor exists by the time InitialiserRulesSaisie uses it.
		/// </summary>
		static CalculContratView()
		{
			// Called once here, so the rules are registered once per type. Calling
			// InitialiserRulesSaisie again from elsewhere would repeat the registrations.
			InitialiserRulesSaisie();
		}

		/// <summary>
		/// Initialise les contraintes applicables lors de la saisie
		/// </summary>
		private static void InitialiserRulesSaisie()
		{
			// Each call passes one descriptor to the helper reached through the static using of
			// ComptaViewHelper. Because descriptors are static, the rule applies to every
			// CalculContratView, not to one instance.
			Montant.ParametrerPropertyMontantPositif(MontantAssurancesProperty);
			Montant.ParametrerPropertyMontantPositif(MontantChargesExerciceProperty);
			Montant.ParametrerPropertyMontantPositif(MontantChargesTTCExerciceProperty);
			Montant.ParametrerPropertyMontantPositif(MontantEcheancesTotaliteProperty);
			Montant.ParametrerPropertyMontantPositif(MontantLoyersAnterieursProperty);
			Montant.ParametrerPropertyMontantPositif(MontantLoyersExerciceProperty);
			Montant.ParametrerPropertyMontantPositif(MontantPrestAnnexesProperty);
			Montant.ParametrerPropertyMontantPositif(MontantPrestationsAnterieursProperty);
			Montant.ParametrerPropertyMontantPositif(MontantTVAProperty);
			// The order of calls follows no grouping of the fields. Each call depends only on its
			// own descriptor, so reordering them does not change which properties get the rule.
			Montant.ParametrerPropertyMontantPositif(CumulCharges1A5AnsProperty);
			Montant.ParametrerPropertyMontantPositif(CumulChargesMoins1AnProperty);
			Montant.ParametrerPropertyMontantPositif(CumulChargesPeriodeComptabiliseProperty);
			Montant.ParametrerPropertyMontantPositif(CumulChargesPeriodeNonComptabiliseProperty);
			Montant.ParametrerPropertyMontantPositif(CumulChargesPlus5AnsProperty);
			Montant.ParametrerPropertyMontantPositif(CumulChargesRestantAPayerProperty);
			Montant.ParametrerPropertyMontantPositif(CumulChargesTotalContratProperty);
			// The last of the 17 registrations. A new amount property that should get the same
			// rule needs its own line here.
			Montant.ParametrerPropertyMontantPositif(PourcentageChargesPayeesProperty);
		}

		/// <summary>
		/// Guid is not nullable, unlike every other property, so the view always carries some
		/// identifier value. No entry rule is attached to it.
		/// </summary>
		public Guid IdContrat
		{
			// GetValue is typed by the descriptor's generic parameter, so it returns a Guid
			// directly with no cast.
			get { return this.GetValue(IdContratProperty); }
			// All setters go through SetValue instead of assigning a field, so any rule attached
			// to the descriptor is reached through the base class.
			set { this.SetValue(IdContratProperty, value); }
		}

		/// <summary>
		/// Every property from here on follows the same pattern: the getter and setter use only
		/// their own descriptor, with no computed value and no check in this class.
		/// </summary>
		public DateTime? DateDebutContrat
		{
			get { return this.GetValue(DateDebutContratProperty); }
			set { this.SetValue(DateDebutContratProperty, value); }
		}

		public DateTime? DateFinContrat
		{
			get { return this.GetValue(DateFinContratProperty); }
			set { this.SetValue(DateFinContratProperty, value); }
		}

		/// <summary>
		/// The value is stored and returned as set, and this class does not recompute it from the
		/// other amounts.
		/// </summary>
		public decimal? MontantChargesExercice
		{
			get { return this.GetValue(MontantChargesExerciceProperty); }
			set { this.SetValue(MontantChargesExerciceProperty, value); }
		}

		public decimal? MontantEcheancesTotalite
		{
			get { return this.GetValue(MontantEcheancesTotaliteProperty); }
			set { this.SetValue(MontantEcheancesTotaliteProperty, value); }
		}

		public decimal? MontantLoyersAnterieurs
		{
			get { return this.GetValue(MontantLoyersAnterieursProperty); }
			set { this.SetValue(MontantLoyersAnterieursProperty, value); }
		}

		public decimal? MontantLoyersExercice
		{
			get { return this.GetValue(MontantLoyersExerciceProperty); }
			set { this.SetValue(MontantLoyersExerciceProperty, value); }
		}

		public decimal? MontantAssurances
		{
			get { return this.GetValue(MontantAssurancesProperty); }
			set { this.SetValue(MontantAssurancesProperty, value); }
		}

		public decimal? MontantPrestAnnexes
		{
			get { return this.GetValue(MontantPrestAnnexesProperty); }
			set { this.SetValue(MontantPrestAnnexesProperty, value); }
		}

		public decimal? MontantTVA
		{
			get { return this.GetValue(MontantTVAProperty); }
			set { this.SetValue(MontantTVAProperty, value); }
		}

		/// <summary>
		/// The DerEchPeriode properties keep the invoice date and the start and end dates as three
		/// separate values; nothing here orders the start before the end.
		/// </summary>
		public DateTime? DerEchPeriodeDateFacture
		{
			get { return this.GetValue(DerEchPeriodeDateFactureProperty); }
			set { this.SetValue(DerEchPeriodeDateFactureProperty, value); }
		}

		public DateTime? DerEchPeriodeDateDebutPeriode
		{
			get { return this.GetValue(DerEchPeriodeDateDebutPeriodeProperty); }
			set { this.SetValue(DerEchPeriodeDateDebutPeriodeProperty, value); }
		}

		public DateTime? DerEchPeriodeDateFinPeriode
		{
			get { return this.GetValue(DerEchPeriodeDateFinPeriodeProperty); }
			set { this.SetValue(DerEchPeriodeDateFinPeriodeProperty, value); }
		}

		/// <summary>
		/// Settable to any decimal or null; no positive-amount rule is registered for this
		/// descriptor or the two that follow.
		/// </summary>
		public decimal? DerEchPeriodeMontantLoyer
		{
			get { return this.GetValue(DerEchPeriodeMontantLoyerProperty); }
			set { this.SetValue(DerEchPeriodeMontantLoyerProperty, value); }
		}

		public decimal? DerEchPeriodeMontantAssurances
		{
			get { return this.GetValue(DerEchPeriodeMontantAssurancesProperty); }
			set { this.SetValue(DerEchPeriodeMontantAssurancesProperty, value); }
		}

		public decimal? DerEchPeriodeMontantPrestationAnnexe
		{
			get { return this.GetValue(DerEchPeriodeMontantPrestationAnnexeProperty); }
			set { this.SetValue(DerEchPeriodeMontantPrestationAnnexeProperty, value); }
		}

		public decimal? MontantPrestationsAnterieurs
		{
			get { return this.GetValue(MontantPrestationsAnterieursProperty); }
			set { this.SetValue(MontantPrestationsAnterieursProperty, value); }
		}

		public decimal? MontantChargesTTCExercice
		{
			get { return this.GetValue(MontantChargesTTCExerciceProperty); }
			set { this.SetValue(MontantChargesTTCExerciceProperty, value); }
		}

		/// <summary>
		/// The booked and not-yet-booked cumulative amounts are held apart, and their sum is not
		/// checked against any total here.
		/// </summary>
		public decimal? CumulChargesPeriodeComptabilise
		{
			get { return this.GetValue(CumulChargesPeriodeComptabiliseProperty); }
			set { this.SetValue(CumulChargesPeriodeComptabiliseProperty, value); }
		}

		public decimal? CumulChargesPeriodeNonComptabilise
		{
			get { return this.GetValue(CumulChargesPeriodeNonComptabiliseProperty); }
			set { this.SetValue(CumulChargesPeriodeNonComptabiliseProperty, value); }
		}

		/// <summary>
		/// Any split of a total across these three range properties has to be done by the code that
		/// sets them.
		/// </summary>
		public decimal? CumulChargesMoins1An
		{
			get { return this.GetValue(CumulChargesMoins1AnProperty); }
			set { this.SetValue(CumulChargesMoins1AnProperty, value); }
		}

		public decimal? CumulCharges1A5Ans
		{
			get { return this.GetValue(CumulCharges1A5AnsProperty); }
			set { this.SetValue(CumulCharges1A5AnsProperty, value); }
		}

		public decimal? CumulChargesPlus5Ans
		{
			get { return this.GetValue(CumulChargesPlus5AnsProperty); }
			set { this.SetValue(CumulChargesPlus5AnsProperty, value); }
		}

		public decimal? CumulChargesRestantAPayer
		{
			get { return this.GetValue(CumulChargesRestantAPayerProperty); }
			set { this.SetValue(CumulChargesRestantAPayerProperty, value); }
		}

		public decimal? CumulChargesTotalContrat
		{
			get { return this.GetValue(CumulChargesTotalContratProperty); }
			set { this.SetValue(CumulChargesTotalContratProperty, value); }
		}

		/// <summary>
		/// Stored as a plain decimal?. This class does not derive it from CumulChargesRestantAPayer
		/// or CumulChargesTotalContrat, and it does not scale the value.
		/// </summary>
		public decimal? PourcentageChargesPayees
		{
			get { return this.GetValue(PourcentageChargesPayeesProperty); }
			set { this.SetValue(PourcentageChargesPayeesProperty, value); }
		}
	}
}

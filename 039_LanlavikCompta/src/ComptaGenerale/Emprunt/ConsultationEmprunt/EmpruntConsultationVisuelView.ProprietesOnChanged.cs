#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Compta.MoteurComptable.Emprunt;

	/// <summary>
	/// This class represents the entity view for the EmpruntConsultationVisuelView entity.
	/// </summary>
	/// <each className="Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.EmpruntConsultationVisuel" />
	public partial class EmpruntConsultationVisuelView : EntityViewBase<EntitiesVisuel.EmpruntConsultationVisuel>, Common.Interop.Ged.IGedInterop
	{

		#region OnPropertyChanged

		/// <summary>
		/// Raises the OnBaseCalculAutresFraisChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnBaseCalculAutresFraisChanged(EnumBaseCalculEmprunt? old, EnumBaseCalculEmprunt? value);

		/// <summary>
		/// Raises the OnBaseCalculAssurancesChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnBaseCalculAssurancesChanged(EnumBaseCalculEmprunt? old, EnumBaseCalculEmprunt? value);

		/// <summary>
		/// Raises the OnMontantDernierDeblocageCapitalPeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantDernierDeblocageCapitalPeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnTauxInteretsCourantPourDerniereEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnTauxInteretsCourantPourDerniereEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnTauxAssurancesCourantPourDerniereEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnTauxAssurancesCourantPourDerniereEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnTauxAutresFraisCourantPourDerniereEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnTauxAutresFraisCourantPourDerniereEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnExerciceCreationIdChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnExerciceCreationIdChanged(Guid old, Guid value);

		/// <summary>
		/// Raises the OnProvenanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnProvenanceChanged(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumProvenanceEmprunt old, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumProvenanceEmprunt value);

		/// <summary>
		/// Raises the OnDateDerniereEcheanceEmpruntChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDateDerniereEcheanceEmpruntChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnMontantAutresFraisCourantPourDerniereEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAutresFraisCourantPourDerniereEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAssurancesCourantPourDerniereEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAssurancesCourantPourDerniereEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantInteretsDerniereEcheancePeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantInteretsDerniereEcheancePeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantCapitalDerniereEcheancePeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantCapitalDerniereEcheancePeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAutresFraisDerniereEcheancePeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAutresFraisDerniereEcheancePeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAssurancesDerniereEcheancePeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAssurancesDerniereEcheancePeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantTotalDerniereEcheancePeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantTotalDerniereEcheancePeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantTotalProchaineEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantTotalProchaineEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAssurancesProchaineEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAssurancesProchaineEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAutresFraisProchaineEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAutresFraisProchaineEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantCapitalProchaineEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantCapitalProchaineEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantInteretsProchaineEcheanceChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantInteretsProchaineEcheanceChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantInteretsProchaineEcheanceInteretsPeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantInteretsProchaineEcheanceInteretsPeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAssurancesProchaineEcheanceAssurancesPeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAssurancesProchaineEcheanceAssurancesPeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAutresFraisProchaineEcheanceAutresFraisPeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAutresFraisProchaineEcheanceAutresFraisPeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantInteretsDerniereEcheanceInteretsPeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantInteretsDerniereEcheanceInteretsPeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAssurancesDerniereEcheanceAssurancesPeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAssurancesDerniereEcheanceAssurancesPeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnMontantAutresFraisDerniereEcheanceAutresFraisPeriodeChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantAutresFraisDerniereEcheanceAutresFraisPeriodeChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnDureeRestanteChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDureeRestanteChanged(string old, string value);

		/// <summary>
		/// Raises the OnMontantVersementConstantChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantVersementConstantChanged(decimal? old, decimal? value);

		/// <summary>
		/// Raises the OnEcheancesReporteesAssurancesChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnEcheancesReporteesAssurancesChanged(decimal old, decimal value);

		/// <summary>
		/// Raises the OnEcheancesReporteesAutresFraisChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnEcheancesReporteesAutresFraisChanged(decimal old, decimal value);

		/// <summary>
		/// Raises the OnEcheancesReporteesCapitalChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnEcheancesReporteesCapitalChanged(decimal old, decimal value);

		/// <summary>
		/// Raises the OnEcheancesReporteesInteretsChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnEcheancesReporteesInteretsChanged(decimal old, decimal value);

		/// <summary>
		/// Raises the OnDateDerniereEcheanceAssurancesChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDateDerniereEcheanceAssurancesChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnDateDerniereEcheanceAutresFraisChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDateDerniereEcheanceAutresFraisChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnDateDerniereEcheanceInteretsChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDateDerniereEcheanceInteretsChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnDateProchaineEcheanceAssurancesChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDateProchaineEcheanceAssurancesChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnDateProchaineEcheanceAutresFraisChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDateProchaineEcheanceAutresFraisChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnDateProchaineEcheanceInteretsChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnDateProchaineEcheanceInteretsChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnMontantCapitalEntreUnAnEtCinqAnsChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantCapitalEntreUnAnEtCinqAnsChanged(decimal old, decimal value);

		/// <summary>
		/// Raises the OnMontantCapitalMoinsUnAnChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantCapitalMoinsUnAnChanged(decimal old, decimal value);

		/// <summary>
		/// Raises the OnMontantCapitalPlusDeCinqAnsChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnMontantCapitalPlusDeCinqAnsChanged(decimal old, decimal value);

		/// <summary>
		/// Raises the OnVisaCollaborateurPoseChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnVisaCollaborateurPoseChanged(string old, string value);

		/// <summary>
		/// Raises the OnVisaCollaborateurRetraitChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnVisaCollaborateurRetraitChanged(string old, string value);

		/// <summary>
		/// Raises the OnVisaDatePoseChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnVisaDatePoseChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnVisaDateRetraitChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnVisaDateRetraitChanged(DateTime? old, DateTime? value);

		/// <summary>
		/// Raises the OnVisaTypePoseChanged event.
		/// </summary>
		/// <param name="old">Old value.</param>
		/// <param name="value">New value.</param>
		partial void OnVisaTypePoseChanged(Common.EnumTypeVisa old, Common.EnumTypeVisa value);
		#endregion OnPropertyChanged

		#region Properties
		/// <summary>
		/// Gets or sets the BaseCalculAutresFrais value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<EnumBaseCalculEmprunt> BaseCalculAutresFrais
		{
			// The value is stored by the BaseCalculAutresFrais descriptor, not in a field, so
			// reads and writes go through the entity view base. Null here means no calculation
			// base is set for other fees, which is a different state from any enum member.
			get
			{
				return this.GetValue(BaseCalculAutresFraisProperty);
			}
			// Writes go through SetValue so the base class can see each change. If this assigned a
			// field directly, the view would not learn of the new value.
			set
			{
				this.SetValue(BaseCalculAutresFraisProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the BaseCalculAssurances value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<EnumBaseCalculEmprunt> BaseCalculAssurances
		{
			// BaseCalculAssurances is nullable like BaseCalculAutresFrais, and the two are
			// independent. Insurance and other fees can each have their own base, or none.
			get
			{
				return this.GetValue(BaseCalculAssurancesProperty);
			}
			set
			{
				this.SetValue(BaseCalculAssurancesProperty, value);
			}
		}

		/// <summary>
		/// Gets AssocieConsultationVisuelView.
		/// </summary>
		/// <nodoc />
		public AssocieConsultationVisuelView Associe
		{
			// Associe has no setter. The associated partner view can only be read through this
			// property, so any change must happen in the base class or through the descriptor.
			get
			{
				return this.GetValue(AssocieProperty);
			}
		}

		/// <summary>
		/// Gets or sets the MontantDernierDeblocageCapitalPeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantDernierDeblocageCapitalPeriode
		{
			// Null is allowed and stays different from zero. Null means no amount is held for the
			// last capital release, while zero is a real amount of nothing.
			get
			{
				return this.GetValue(MontantDernierDeblocageCapitalPeriodeProperty);
			}
			set
			{
				this.SetValue(MontantDernierDeblocageCapitalPeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the TauxInteretsCourantPourDerniereEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> TauxInteretsCourantPourDerniereEcheance
		{
			// The rate for the last instalment is kept as given. This property does not scale it
			// or round it, so the value read back is exactly the value last stored.
			get
			{
				return this.GetValue(TauxInteretsCourantPourDerniereEcheanceProperty);
			}
			set
			{
				this.SetValue(TauxInteretsCourantPourDerniereEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the TauxAssurancesCourantPourDerniereEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> TauxAssurancesCourantPourDerniereEcheance
		{
			// The insurance rate for the last instalment is nullable, so a loan without insurance
			// can keep null instead of a made-up zero rate.
			get
			{
				return this.GetValue(TauxAssurancesCourantPourDerniereEcheanceProperty);
			}
			set
			{
				this.SetValue(TauxAssurancesCourantPourDerniereEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the TauxAutresFraisCourantPourDerniereEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> TauxAutresFraisCourantPourDerniereEcheance
		{
			// The other-fees rate is stored apart from its amount. Nothing here derives one from
			// the other, so the two can disagree if only one is updated.
			get
			{
				return this.GetValue(TauxAutresFraisCourantPourDerniereEcheanceProperty);
			}
			set
			{
				this.SetValue(TauxAutresFraisCourantPourDerniereEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the ExerciceCreationId value.
		/// </summary>
		/// <nodoc />
		public Guid ExerciceCreationId
		{
			// ExerciceCreationId is a non-nullable Guid, so it always holds a value. Callers
			// cannot use null to tell that no financial year was set.
			get
			{
				return this.GetValue(ExerciceCreationIdProperty);
			}
			set
			{
				this.SetValue(ExerciceCreationIdProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the Provenance value.
		/// </summary>
		/// <nodoc />
		public Lanlavik.Compta.ComptaGenerale.Emprunt.EnumProvenanceEmprunt Provenance
		{
			// Provenance is a plain enum, not nullable. Before it is set, it reads back as
			// whatever default the descriptor supplies.
			get
			{
				return this.GetValue(ProvenanceProperty);
			}
			set
			{
				this.SetValue(ProvenanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the DateDerniereEcheanceEmprunt value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> DateDerniereEcheanceEmprunt
		{
			// The last maturity date of the loan is nullable. Null means no date is known. Callers
			// must not treat it as a minimum date.
			get
			{
				return this.GetValue(DateDerniereEcheanceEmpruntProperty);
			}
			set
			{
				this.SetValue(DateDerniereEcheanceEmpruntProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAutresFraisCourantPourDerniereEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAutresFraisCourantPourDerniereEcheance
		{
			// This is the other-fees amount for the last instalment. It is stored separately from
			// MontantAutresFraisDerniereEcheancePeriode, and setting one does not update the
			// other.
			get
			{
				return this.GetValue(MontantAutresFraisCourantPourDerniereEcheanceProperty);
			}
			set
			{
				this.SetValue(MontantAutresFraisCourantPourDerniereEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAssurancesCourantPourDerniereEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAssurancesCourantPourDerniereEcheance
		{
			// This is the insurance amount for the last instalment. It is independent of
			// MontantAssurancesDerniereEcheancePeriode, and no total is recalculated when it
			// changes.
			get
			{
				return this.GetValue(MontantAssurancesCourantPourDerniereEcheanceProperty);
			}
			set
			{
				this.SetValue(MontantAssurancesCourantPourDerniereEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantInteretsDerniereEcheancePeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantInteretsDerniereEcheancePeriode
		{
			// The interest of the last instalment for the period is stored as given.
			// MontantTotalDerniereEcheancePeriode is not recomputed when this changes.
			get
			{
				return this.GetValue(MontantInteretsDerniereEcheancePeriodeProperty);
			}
			set
			{
				this.SetValue(MontantInteretsDerniereEcheancePeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantCapitalDerniereEcheancePeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantCapitalDerniereEcheancePeriode
		{
			// The capital part of the last instalment for the period is nullable. Null is kept as
			// null rather than being turned into zero.
			get
			{
				return this.GetValue(MontantCapitalDerniereEcheancePeriodeProperty);
			}
			set
			{
				this.SetValue(MontantCapitalDerniereEcheancePeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAutresFraisDerniereEcheancePeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAutresFraisDerniereEcheancePeriode
		{
			// The other-fees part of the last instalment for the period. Writing here does not
			// touch the total or the other parts.
			get
			{
				return this.GetValue(MontantAutresFraisDerniereEcheancePeriodeProperty);
			}
			set
			{
				this.SetValue(MontantAutresFraisDerniereEcheancePeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAssurancesDerniereEcheancePeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAssurancesDerniereEcheancePeriode
		{
			// The insurance part of the last instalment for the period. Like its sibling parts, it
			// is stored on its own.
			get
			{
				return this.GetValue(MontantAssurancesDerniereEcheancePeriodeProperty);
			}
			set
			{
				this.SetValue(MontantAssurancesDerniereEcheancePeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantTotalDerniereEcheancePeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantTotalDerniereEcheancePeriode
		{
			// The total of the last instalment is its own stored value, not a sum of the parts.
			// For example, with capital 100, interest 5 and insurance 1, it reads 106 only if a
			// caller stored 106.
			get
			{
				return this.GetValue(MontantTotalDerniereEcheancePeriodeProperty);
			}
			set
			{
				this.SetValue(MontantTotalDerniereEcheancePeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantTotalProchaineEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantTotalProchaineEcheance
		{
			// The total of the next instalment is also stored, not derived. It is not updated from
			// the capital, interest, insurance or other-fees values when those change.
			get
			{
				return this.GetValue(MontantTotalProchaineEcheanceProperty);
			}
			set
			{
				this.SetValue(MontantTotalProchaineEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAssurancesProchaineEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAssurancesProchaineEcheance
		{
			// The insurance amount of the next instalment. It is separate from
			// MontantAssurancesProchaineEcheanceAssurancesPeriode, which is held in its own
			// descriptor.
			get
			{
				return this.GetValue(MontantAssurancesProchaineEcheanceProperty);
			}
			set
			{
				this.SetValue(MontantAssurancesProchaineEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAutresFraisProchaineEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAutresFraisProchaineEcheance
		{
			// The other-fees amount of the next instalment. It is nullable, so a missing value
			// reads back as null.
			get
			{
				return this.GetValue(MontantAutresFraisProchaineEcheanceProperty);
			}
			set
			{
				this.SetValue(MontantAutresFraisProchaineEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantCapitalProchaineEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantCapitalProchaineEcheance
		{
			// The capital amount of the next instalment. It is stored independently of the capital
			// due by maturity band.
			get
			{
				return this.GetValue(MontantCapitalProchaineEcheanceProperty);
			}
			set
			{
				this.SetValue(MontantCapitalProchaineEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantInteretsProchaineEcheance value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantInteretsProchaineEcheance
		{
			// The interest amount of the next instalment. It is separate from the interest-period
			// amount below, and the two are not linked by this class.
			get
			{
				return this.GetValue(MontantInteretsProchaineEcheanceProperty);
			}
			set
			{
				this.SetValue(MontantInteretsProchaineEcheanceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantInteretsProchaineEcheanceInteretsPeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantInteretsProchaineEcheanceInteretsPeriode
		{
			// Interest of the next instalment on the interest period. It has its own descriptor,
			// so it can differ from MontantInteretsProchaineEcheance.
			get
			{
				return this.GetValue(MontantInteretsProchaineEcheanceInteretsPeriodeProperty);
			}
			set
			{
				this.SetValue(MontantInteretsProchaineEcheanceInteretsPeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAssurancesProchaineEcheanceAssurancesPeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAssurancesProchaineEcheanceAssurancesPeriode
		{
			// Insurance of the next instalment on the insurance period. It is kept apart from the
			// plain next-instalment insurance amount.
			get
			{
				return this.GetValue(MontantAssurancesProchaineEcheanceAssurancesPeriodeProperty);
			}
			set
			{
				this.SetValue(MontantAssurancesProchaineEcheanceAssurancesPeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAutresFraisProchaineEcheanceAutresFraisPeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAutresFraisProchaineEcheanceAutresFraisPeriode
		{
			// Other fees of the next instalment on the other-fees period. It is stored apart from
			// MontantAutresFraisProchaineEcheance.
			get
			{
				return this.GetValue(MontantAutresFraisProchaineEcheanceAutresFraisPeriodeProperty);
			}
			set
			{
				this.SetValue(MontantAutresFraisProchaineEcheanceAutresFraisPeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantInteretsDerniereEcheanceInteretsPeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantInteretsDerniereEcheanceInteretsPeriode
		{
			// Interest of the last instalment on the interest period. It is independent of
			// MontantInteretsDerniereEcheancePeriode.
			get
			{
				return this.GetValue(MontantInteretsDerniereEcheanceInteretsPeriodeProperty);
			}
			set
			{
				this.SetValue(MontantInteretsDerniereEcheanceInteretsPeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAssurancesDerniereEcheanceAssurancesPeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAssurancesDerniereEcheanceAssurancesPeriode
		{
			// Insurance of the last instalment on the insurance period. It has its own descriptor,
			// separate from the last-period insurance amount.
			get
			{
				return this.GetValue(MontantAssurancesDerniereEcheanceAssurancesPeriodeProperty);
			}
			set
			{
				this.SetValue(MontantAssurancesDerniereEcheanceAssurancesPeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantAutresFraisDerniereEcheanceAutresFraisPeriode value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantAutresFraisDerniereEcheanceAutresFraisPeriode
		{
			// Other fees of the last instalment on the other-fees period. Nothing keeps it
			// consistent with the other last-instalment values.
			get
			{
				return this.GetValue(MontantAutresFraisDerniereEcheanceAutresFraisPeriodeProperty);
			}
			set
			{
				this.SetValue(MontantAutresFraisDerniereEcheanceAutresFraisPeriodeProperty, value);
			}
		}

		/// <summary>
		/// Gets CumulMontantParSituation.
		/// </summary>
		/// <nodoc />
		public Lanlavik.Windows.Data.ListView<CumulMontantConsultationVisuelView> CumulMontantParSituation
		{
			// The cumulative totals list is read-only through this property. Callers can change
			// its contents, but they cannot replace the list itself here.
			get
			{
				return this.GetValue(CumulMontantParSituationProperty);
			}
		}

		/// <summary>
		/// Gets Echeances.
		/// </summary>
		/// <nodoc />
		public Lanlavik.Windows.Data.ListView<DetailEcheanceConsultationVisuelView> Echeances
		{
			// The instalment schedule list is also get-only. Its rows are
			// DetailEcheanceConsultationVisuelView items, held in the view's ListView.
			get
			{
				return this.GetValue(EcheancesProperty);
			}
		}

		/// <summary>
		/// Gets or sets the DureeRestante value.
		/// </summary>
		/// <nodoc />
		public string DureeRestante
		{
			// The remaining duration is held as text, not as a number of periods. Any formatting
			// is fixed when the value is stored, and no arithmetic can be done on it here.
			get
			{
				return this.GetValue(DureeRestanteProperty);
			}
			set
			{
				this.SetValue(DureeRestanteProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantVersementConstant value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<decimal> MontantVersementConstant
		{
			// The constant payment amount is nullable. Null means the loan has no constant
			// payment, not that the payment is zero.
			get
			{
				return this.GetValue(MontantVersementConstantProperty);
			}
			set
			{
				this.SetValue(MontantVersementConstantProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the EcheancesReporteesAssurances value.
		/// </summary>
		/// <nodoc />
		public decimal EcheancesReporteesAssurances
		{
			// Deferred insurance is a non-nullable decimal. "None deferred" reads as 0, never as
			// null, unlike the instalment amounts.
			get
			{
				return this.GetValue(EcheancesReporteesAssurancesProperty);
			}
			set
			{
				this.SetValue(EcheancesReporteesAssurancesProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the EcheancesReporteesAutresFrais value.
		/// </summary>
		/// <nodoc />
		public decimal EcheancesReporteesAutresFrais
		{
			// Deferred other fees are non-nullable, so 0 stands for none.
			get
			{
				return this.GetValue(EcheancesReporteesAutresFraisProperty);
			}
			set
			{
				this.SetValue(EcheancesReporteesAutresFraisProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the EcheancesReporteesCapital value.
		/// </summary>
		/// <nodoc />
		public decimal EcheancesReporteesCapital
		{
			// Deferred capital is non-nullable. A loan with no deferral reads 0.
			get
			{
				return this.GetValue(EcheancesReporteesCapitalProperty);
			}
			set
			{
				this.SetValue(EcheancesReporteesCapitalProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the EcheancesReporteesInterets value.
		/// </summary>
		/// <nodoc />
		public decimal EcheancesReporteesInterets
		{
			// Deferred interest is non-nullable and follows the same rule: 0 means none.
			get
			{
				return this.GetValue(EcheancesReporteesInteretsProperty);
			}
			set
			{
				this.SetValue(EcheancesReporteesInteretsProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the DateDerniereEcheanceAssurances value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> DateDerniereEcheanceAssurances
		{
			// The last insurance instalment date can be null when no such instalment exists. It is
			// tracked apart from the interest and other-fees dates.
			get
			{
				return this.GetValue(DateDerniereEcheanceAssurancesProperty);
			}
			set
			{
				this.SetValue(DateDerniereEcheanceAssurancesProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the DateDerniereEcheanceAutresFrais value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> DateDerniereEcheanceAutresFrais
		{
			// The last other-fees instalment date is nullable and independent of the loan's last
			// maturity date.
			get
			{
				return this.GetValue(DateDerniereEcheanceAutresFraisProperty);
			}
			set
			{
				this.SetValue(DateDerniereEcheanceAutresFraisProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the DateDerniereEcheanceInterets value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> DateDerniereEcheanceInterets
		{
			// The last interest instalment date is kept separately. Interest, insurance and other
			// fees can each have different dates.
			get
			{
				return this.GetValue(DateDerniereEcheanceInteretsProperty);
			}
			set
			{
				this.SetValue(DateDerniereEcheanceInteretsProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the DateProchaineEcheanceAssurances value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> DateProchaineEcheanceAssurances
		{
			// The next insurance instalment date is null when no further insurance instalment is
			// stored.
			get
			{
				return this.GetValue(DateProchaineEcheanceAssurancesProperty);
			}
			set
			{
				this.SetValue(DateProchaineEcheanceAssurancesProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the DateProchaineEcheanceAutresFrais value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> DateProchaineEcheanceAutresFrais
		{
			// The next other-fees instalment date is nullable, like the other next-instalment
			// dates.
			get
			{
				return this.GetValue(DateProchaineEcheanceAutresFraisProperty);
			}
			set
			{
				this.SetValue(DateProchaineEcheanceAutresFraisProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the DateProchaineEcheanceInterets value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> DateProchaineEcheanceInterets
		{
			// The next interest instalment date is stored independently of the capital schedule
			// held in Echeances.
			get
			{
				return this.GetValue(DateProchaineEcheanceInteretsProperty);
			}
			set
			{
				this.SetValue(DateProchaineEcheanceInteretsProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantCapitalEntreUnAnEtCinqAns value.
		/// </summary>
		/// <nodoc />
		public decimal MontantCapitalEntreUnAnEtCinqAns
		{
			// Capital due between one and five years is non-nullable. An empty band reads 0.
			get
			{
				return this.GetValue(MontantCapitalEntreUnAnEtCinqAnsProperty);
			}
			set
			{
				this.SetValue(MontantCapitalEntreUnAnEtCinqAnsProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantCapitalMoinsUnAn value.
		/// </summary>
		/// <nodoc />
		public decimal MontantCapitalMoinsUnAn
		{
			// Capital due within one year is non-nullable. This class does not check that the
			// three bands add up to anything.
			get
			{
				return this.GetValue(MontantCapitalMoinsUnAnProperty);
			}
			set
			{
				this.SetValue(MontantCapitalMoinsUnAnProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the MontantCapitalPlusDeCinqAns value.
		/// </summary>
		/// <nodoc />
		public decimal MontantCapitalPlusDeCinqAns
		{
			// Capital due after five years is non-nullable and stored as given, with no link to
			// the other bands.
			get
			{
				return this.GetValue(MontantCapitalPlusDeCinqAnsProperty);
			}
			set
			{
				this.SetValue(MontantCapitalPlusDeCinqAnsProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the VisaCollaborateurPose value.
		/// </summary>
		/// <nodoc />
		public string VisaCollaborateurPose
		{
			// This is the person who approved the loan, as text. It is stored apart from the
			// person who withdrew the approval, and both can be set at once.
			get
			{
				return this.GetValue(VisaCollaborateurPoseProperty);
			}
			set
			{
				this.SetValue(VisaCollaborateurPoseProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the VisaCollaborateurRetrait value.
		/// </summary>
		/// <nodoc />
		public string VisaCollaborateurRetrait
		{
			// This is the person who withdrew the approval. Nothing here clears the approval
			// fields when it is set.
			get
			{
				return this.GetValue(VisaCollaborateurRetraitProperty);
			}
			set
			{
				this.SetValue(VisaCollaborateurRetraitProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the VisaDatePose value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> VisaDatePose
		{
			// The approval date is nullable. Null means no approval is recorded.
			get
			{
				return this.GetValue(VisaDatePoseProperty);
			}
			set
			{
				this.SetValue(VisaDatePoseProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the VisaDateRetrait value.
		/// </summary>
		/// <nodoc />
		public System.Nullable<DateTime> VisaDateRetrait
		{
			// The withdrawal date is nullable and is not checked against VisaDatePose. It can be
			// earlier than the approval date, or set without one.
			get
			{
				return this.GetValue(VisaDateRetraitProperty);
			}
			set
			{
				this.SetValue(VisaDateRetraitProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the VisaTypePose value.
		/// </summary>
		/// <nodoc />
		public Common.EnumTypeVisa VisaTypePose
		{
			// The approval type is a non-nullable enum. It has a value even when no approval date
			// or person is stored.
			get
			{
				return this.GetValue(VisaTypePoseProperty);
			}
			set
			{
				this.SetValue(VisaTypePoseProperty, value);
			}
		}
		#endregion Properties
	}
}
#pragma warning restore 1591

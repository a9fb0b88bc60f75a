using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieMvtRepartition
{
	/// <summary>View for MvtRepartitionMaitre.</summary>
	public class MvtRepartitionMaitreView : EntityViewBase<MvtRepartitionMaitre>
	{
		private State calculLigneMontantSuiteChgtHTEnCours = new State("calculLigneMontantSuiteChgtHTEnCours");
		static MvtRepartitionMaitreView()
		{

			ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantHTProperty);
			ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantTVAProperty);
			ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxProperty, 2);
		}


		/// <summary>Constructor for MvtRepartitionMaitreView.</summary>
		public MvtRepartitionMaitreView()
		{
			MvtRepartitionDetailView.PourcentageProperty.Changed += this.PourcentageProperty_Changed;
			MvtRepartitionDetailView.MontantProperty.Changed += this.MontantProperty_Changed;
			MvtRepartitionDetailView.MvtRepartitionDetailViewInstance.Validating += this.MvtRepartitionDetailViewInstance_Validating;
			MvtRepartitionDetailView.MvtRepartitionDetailViewInstance.Initialized += this.MvtRepartitionDetailViewInstance_Initialized;
			TauxProperty.Changed += this.TauxProperty_Changed;
			TauxProperty.Changing += this.TauxProperty_Changing;
			MontantHTProperty.Changed += this.MontantHTProperty_Changed;
			MontantTVAProperty.Changed += this.MontantTVAProperty_Changed;

			CompteLookupModule.LookupEvents[MvtRepartitionDetailView.CompteIdProperty].Initialize += this.MvtRepartitionMaitreView_Initialize;
		}

		public State CalculLigneMontantSuiteChgtHTEnCours => calculLigneMontantSuiteChgtHTEnCours;


		public short NbDecimaleArrondi
		{
			get { return GetValue(NbDecimaleArrondiProperty); }
			set { SetValue(NbDecimaleArrondiProperty, value); }
		}
		public static readonly ViewValueProperty<MvtRepartitionMaitreView, short> NbDecimaleArrondiProperty = new ViewValueProperty<MvtRepartitionMaitreView, short>("NbDecimaleArrondi");
		public string FormatMontant
		{
			get { return GetValue(FormatMontantProperty); }
			set { SetValue(FormatMontantProperty, value); }
		}
		public static readonly ViewValueProperty<MvtRepartitionMaitreView, string> FormatMontantProperty = new ViewValueProperty<MvtRepartitionMaitreView, string>("FormatMontant");

		private void MvtRepartitionMaitreView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			if (sender is MvtRepartitionDetailView detail && !ReferenceEquals(detail.ParentView, this))
			{
				return;
			}
			e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = this.ExerciceId;
			e.Params.Filtres.ListeIntervalleComptes = new List<short> { IntervalleRules.CodeInterv_121_ComptesPrivesModuleEmprunt };
		}

		private void MontantTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?> e)
		{
			if (e.EntityView != this)
			{
				return;
			}
			if (MontantHT.HasValue)
			{
				Taux = CalculTVARules.CalculerTaux(e.CurrentValue ?? decimal.Zero, MontantHT.Value, NbDecimaleArrondi);
			}
		}

		private void MontantHTProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?> e)
		{
			if (e.EntityView != this)
			{
				return;
			}
			MontantTVA = CalculTVARules.CalculerMontantTVA(e.CurrentValue ?? decimal.Zero, Taux ?? decimal.Zero, NbDecimaleArrondi);
			Module.States.Include(CalculLigneMontantSuiteChgtHTEnCours);
			try
			{
				foreach (MvtRepartitionDetailView detail in ListeMvtRepartitionDetail)
				{
					detail.BeginEdit();
					detail.Montant = detail.Pourcentage.HasValue ? CalculTVARules.CalculerMontantTVA(e.CurrentValue ?? decimal.Zero, detail.Pourcentage.Value, NbDecimaleArrondi) : (decimal?)null;
				}
			}
			finally
			{
				Module.States.Exclude(CalculLigneMontantSuiteChgtHTEnCours);
			}
		}

		private void TauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?> e)
		{
			if (e.EntityView != this)
			{
				return;
			}
			MontantTVA = CalculTVARules.CalculerMontantTVA(MontantHT ?? decimal.Zero, e.CurrentValue ?? decimal.Zero, NbDecimaleArrondi);
		}

		private void TauxProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?> e)
		{
			if (e.EntityView != this)
			{
				return;
			}
			if (e.ProposedValue.HasValue)
			{
				CheckBusinessResult(MvtRepartitionRules.ControlerTauxTVA(e.ProposedValue.Value));
			}
		}

		private void PourcentageProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtRepartitionDetail, MvtRepartitionDetailView, decimal?> e)
		{
			if (!ReferenceEquals(e.EntityView.ParentView, this))
			{
				return;
			}
			if (!Module.States.IsActive(CalculLigneMontantSuiteChgtHTEnCours))
			{
				Module.States.Include(CalculLigneMontantSuiteChgtHTEnCours);
				try
				{
					e.EntityView.Montant = MontantHT.HasValue && e.CurrentValue.HasValue ? CalculTVARules.CalculerMontantTVA(MontantHT.Value, e.CurrentValue.Value, NbDecimaleArrondi) : (decimal?)null;
				}
				finally
				{
					Module.States.Exclude(CalculLigneMontantSuiteChgtHTEnCours);
				}
			}
		}

		private void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtRepartitionDetail, MvtRepartitionDetailView, decimal?> e)
		{
			if (!ReferenceEquals(e.EntityView.ParentView, this))
			{
				return;
			}
			if (!Module.States.IsActive(CalculLigneMontantSuiteChgtHTEnCours))
			{
				Module.States.Include(CalculLigneMontantSuiteChgtHTEnCours);
				try
				{
					e.EntityView.Pourcentage = MontantHT.HasValue && e.CurrentValue.HasValue ? CalculTVARules.CalculerTaux(e.CurrentValue.Value, MontantHT.Value, NbDecimaleArrondi) : (decimal?)null;
				}
				finally
				{
					Module.States.Exclude(CalculLigneMontantSuiteChgtHTEnCours);
				}
			}
		}

		private void MvtRepartitionDetailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<MvtRepartitionDetail, MvtRepartitionDetailView> e)
		{
			if (!ReferenceEquals(e.EntityView.ParentView, this))
			{
				return;
			}
			List<decimal> listePourcentages = new List<decimal>();
			foreach (MvtRepartitionDetail detail in UpdatingEntity.ListeMvtRepartitionDetail)
			{
				listePourcentages.Add(detail.Pourcentage);
			}
			e.EntityView.CheckBusinessResult(MvtRepartitionRules.ControlerTotalPourcentagePrive(listePourcentages));
		}

		private void MvtRepartitionDetailViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MvtRepartitionDetail, MvtRepartitionDetailView> e)
		{
			if (!ReferenceEquals(e.EntityView.ParentView, this))
			{
				return;
			}
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
			{
				return;
			}
			e.EntityView.FormatMontant = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, NbDecimaleArrondi);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView> MvtRepartitionMaitreViewInstance = new EntityInstanceProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, Guid> IdProperty = new EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, Guid> DossierIdProperty = new EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, Guid>("DossierId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, Guid> ExerciceIdProperty = new EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, Guid>("ExerciceId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?> MontantHTProperty = new EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?>("MontantHT");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?> TauxProperty = new EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?>("Taux");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?> MontantTVAProperty = new EntityValueProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, decimal?>("MontantTVA");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, MvtRepartitionDetail, MvtRepartitionDetailView> ListeMvtRepartitionDetailProperty = new EntityListProperty<MvtRepartitionMaitre, MvtRepartitionMaitreView, MvtRepartitionDetail, MvtRepartitionDetailView>("ListeMvtRepartitionDetail");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get { return GetValue(ExerciceIdProperty); }
			set { SetValue(ExerciceIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantHT
		{
			get { return GetValue(MontantHTProperty); }
			set { SetValue(MontantHTProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? Taux
		{
			get { return GetValue(TauxProperty); }
			set { SetValue(TauxProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantTVA
		{
			get { return GetValue(MontantTVAProperty); }
			set { SetValue(MontantTVAProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<MvtRepartitionDetailView> ListeMvtRepartitionDetail
		{
			get { return GetValue(ListeMvtRepartitionDetailProperty); }
		}
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;
	using Lanlavik.Windows.Controls;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// This view provides access to updatable and read-only properties
	/// of FiltreEcrituresPeriodiques object accessible in editing mode.
	/// </summary>
	public class FiltreEcrituresPeriodiquesView : EntityViewBase<FiltreEcrituresPeriodiques>, IFournisseurDonneesExercice
	{
		public static readonly ViewBase<FiltreEcrituresPeriodiques>.ViewValueProperty<FiltreEcrituresPeriodiquesView, Lanlavik.Windows.Controls.DataInformationBlockDisplayMode> FiltreNotificationProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView> FiltreEcrituresPeriodiquesViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>> DateDebutEchProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>> DateFinEchProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<bool>> AfficherModeleNonPeriodiqueProperty;
		
		static FiltreEcrituresPeriodiquesView()
		{
			FiltreNotificationProperty = new ViewBase<FiltreEcrituresPeriodiques>.ViewValueProperty<FiltreEcrituresPeriodiquesView, Lanlavik.Windows.Controls.DataInformationBlockDisplayMode>("FiltreNotification");
			FiltreEcrituresPeriodiquesViewInstance = new EntityInstanceProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView>();
			DateDebutEchProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>("DateDebutEch");
			DateFinEchProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>("DateFinEch");
			AfficherModeleNonPeriodiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<bool>>("AfficherModeleNonPeriodique");
			FiltreEcrituresPeriodiquesViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView>>(FiltreEcrituresPeriodiquesViewInstance_Validating);
			((ValuePropertyDescriptor<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>)(DateDebutEchProperty)).IsNullable = false;
			((ValuePropertyDescriptor<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>)(DateFinEchProperty)).IsNullable = false;
		}
		
		public FiltreEcrituresPeriodiquesView()
		{
			((UpdatablePropertyDescriptor<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>)(DateDebutEchProperty)).Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>>(DateDebutEchProperty_Changing);
			((UpdatablePropertyDescriptor<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>)(DateFinEchProperty)).Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>>(DateFinEchProperty_Changing);
			((UpdatablePropertyDescriptor<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>)(DateDebutEchProperty)).Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>>(DateDebutEchProperty_Changed);
			((UpdatablePropertyDescriptor<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>)(DateFinEchProperty)).Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>>>(DateFinEchProperty_Changed);
			((UpdatablePropertyDescriptor<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<bool>>)(AfficherModeleNonPeriodiqueProperty)).Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<bool>>>(AfficherModeleNonPeriodiqueProperty_Changed);
		}
		
		private void AfficherModeleNonPeriodiqueProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<bool>> e)
		{
			FiltreNotification = DataInformationBlockDisplayMode.Information;
		}
		
		private void DateFinEchProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>> e)
		{
			FiltreNotification = DataInformationBlockDisplayMode.Information;
		}
		
		private void DateDebutEchProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>> e)
		{
			FiltreNotification = DataInformationBlockDisplayMode.Information;
		}
		
		private void DateFinEchProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>> e)
		{
			if (e.ProposedValue.HasValue == true)
			{
				BusinessResult resultat = DateExerciceRules.ControlerDateDebutDansExercice(FiltreDateExercice, e.ProposedValue.Value, this);
				
				if (resultat.HasViolations(BusinessErrorKindsCompta.Common.DateHorsExercices))
				{
					e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiquesForm.DatesEcheancesHorsExercice");
				}
			}
		}
		
		private void DateDebutEchProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView, System.Nullable<System.DateTime>> e)
		{
			if (e.ProposedValue.HasValue == true)
			{
				BusinessResult resultat = DateExerciceRules.ControlerDateDebutDansExercice(FiltreDateExercice, e.ProposedValue.Value, this);
				
				if (resultat.HasViolations(BusinessErrorKindsCompta.Common.DateHorsExercices))
				{
					e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiquesForm.DatesEcheancesHorsExercice");
				}
			}
		}
		
		private static void FiltreEcrituresPeriodiquesViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<FiltreEcrituresPeriodiques, FiltreEcrituresPeriodiquesView> e)
		{
			if (e.EntityView.DateDebutEch.HasValue == true)
			{
				if (e.EntityView.DateFinEch.HasValue == true)
				{
					BusinessResult resultat = DateExerciceRules.ControlerDateDebutInfDateFin(e.EntityView.DateDebutEch.Value, e.EntityView.DateFinEch.Value);
					
					if (resultat.HasViolations(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin))
					{
						e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin, "ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiquesForm.DateFinObligPostDateDeb");
					}
				}
			}
		}
		
		private static Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice FiltreDateExercice
		{
			get
			{
				return new Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice {DossierId = EntreeComptaUIContext.DefaultContext.DossierId, EtatExercice = FiltreEtatExercice.Courant};
			}
		}
		
		public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ChargerExerciceParDate(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice filtre, System.DateTime dateExo)
		{
			return Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerExerciceParDate(FiltreDateExercice, dateExo);
		}
		
		public Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ChargerExerciceParId(System.Guid dossierId, System.Guid exerciceId)
		{
			throw new NotSupportedException();
		}
		
		public Lanlavik.Windows.Controls.DataInformationBlockDisplayMode FiltreNotification
		{
			get
			{
				return GetValue<Lanlavik.Windows.Controls.DataInformationBlockDisplayMode>(FiltreNotificationProperty);
			}
			set
			{
				SetValue<Lanlavik.Windows.Controls.DataInformationBlockDisplayMode>(FiltreNotificationProperty, value);
			}
		}
		
		private System.Guid _dossierId = System.Guid.Empty;
		
		public System.Guid DossierId
		{
			get
			{
				if (Lanlavik.GuidHelper.IsNullOrEmpty(_dossierId) == true)
				{
					_dossierId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
				}
				
				return _dossierId;
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebutEch
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.FiltreEcrituresPeriodiquesView.DateDebutEchProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.FiltreEcrituresPeriodiquesView.DateDebutEchProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFinEch
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.FiltreEcrituresPeriodiquesView.DateFinEchProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.FiltreEcrituresPeriodiquesView.DateFinEchProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> AfficherModeleNonPeriodique
		{
			get
			{
				return this.GetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.FiltreEcrituresPeriodiquesView.AfficherModeleNonPeriodiqueProperty);
			}
			set
			{
				this.SetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiques.FiltreEcrituresPeriodiquesView.AfficherModeleNonPeriodiqueProperty, value);
			}
		}
	}
}

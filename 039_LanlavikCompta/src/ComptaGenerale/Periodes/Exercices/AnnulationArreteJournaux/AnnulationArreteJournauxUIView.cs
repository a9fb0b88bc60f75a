using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux
{
	/// <summary>
	/// Contrôleur de AnnulationArreteJournauxUIView.
	/// </summary>
	public class AnnulationArreteJournauxUIView : Lanlavik.Windows.Data.EntityViewBase<AnnulationArreteJournauxUI>
	{
		public AnnulationArreteJournauxUIView() {
			((global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>>)(AnnulationArreteJournauxUIView.DateDebutProperty)).Changing += new System.EventHandler<global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>>>(this.DateExercice_Changing);
			((global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>>)(AnnulationArreteJournauxUIView.DateFinProperty)).Changing += new System.EventHandler<global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>>>(this.DateExercice_Changing);
			global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView.AnnulationArreteJournauxUIViewInstance.Initialized += new System.EventHandler<global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView>>(this.AnnulationArreteJournauxUIViewInstance_Initialized);
			global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView.AnnulationArreteJournauxUIViewInstance.Validating += new System.EventHandler<global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, global::Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView>>(this.AnnulationArreteJournauxUIViewInstance_Validating);
		}
		
		private void AnnulationArreteJournauxUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AnnulationArreteJournauxUI, AnnulationArreteJournauxUIView> e)
		{
			if (e.EntityView.ListeParametresJournauxUI.SelectedItems.Count == 0)
			{
				e.BusinessResult.AddError(() => this.ListeParametresJournauxUI, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Periodes.Exercices.Erreurs.ErreurSelectionJournaux");
			}
		}
		
		private void AnnulationArreteJournauxUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AnnulationArreteJournauxUI, AnnulationArreteJournauxUIView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				// Aucune action lorsque l'on est en mode clone.
				return;
			}
			
			// Chargement des informations de l'exercice en cours
			BusinessResult<Exercice> rExerciceCollection = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
			if (this.CheckBusinessResult(rExerciceCollection) && rExerciceCollection.Value != null)
			{
				e.EntityView.Entity.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
				e.EntityView.Entity.ExerciceId = rExerciceCollection.Value.Id;
				e.EntityView.Entity.DateDebut = rExerciceCollection.Value.DtDeb;
				e.EntityView.Entity.DateFin = rExerciceCollection.Value.DtFin;
				this.ChargerListeJournaux(e.EntityView.Entity.DossierId, e.EntityView.Entity.ExerciceId, e.EntityView.Entity.DateDebut);
			}
			else
			{
				e.EntityView.Entity.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
				e.EntityView.Entity.ListeParametresJournauxUI = new List<ParamJournalUI>();
			}
		}
		
		private void DateExercice_Changing(object sender, UpdatablePropertyChangingEventArgs<AnnulationArreteJournauxUI, AnnulationArreteJournauxUIView, DateTime?> e)
		{
			if (e.ProposedValue.HasValue)
			{
				FiltreExercice filtres = new FiltreExercice();
				filtres.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
				filtres.EtatExercice = null;
				BusinessResult<Exercice> rExercice = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtres, e.ProposedValue.Value);
				e.BusinessResult.Merge(rExercice);
				if (!rExercice.IsSuccess || rExercice.Value == null)
				{
					e.BusinessResult.AddError(() => DateFin, COBusinessErrorKinds.DonneeIncorrecte, ExerciceCodes.DatesDansExerciceErronees);
					return;
				}
				e.EntityView.Entity.ExerciceId = rExercice.Value.Id;
				e.EntityView.Entity.DateDebut = rExercice.Value.DtDeb;
				e.EntityView.Entity.DateFin = rExercice.Value.DtFin;
				this.ChargerListeJournaux(e.EntityView.Entity.DossierId, e.EntityView.Entity.ExerciceId, e.EntityView.Entity.DateDebut);
			}
		}
		
		private void ChargerListeJournaux(Guid dossierId, Guid exerciceId, DateTime dateDebut)
		{
			BusinessResult<ParametrageJournal> rJournaux = Lanlavik.ServiceModel.ServiceProviderHelper<IJournalService>.Instance.ChargerParametrageJournal(dossierId, exerciceId);
			this.CheckBusinessResult(rJournaux);
			if (rJournaux.IsSuccess && rJournaux.Value != null)
			{
				List<ParamJournalUI> rListeParamJournalUI = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules.JournalUIRules.ChargerListeParamJournalUI(rJournaux.Value);
				if (rListeParamJournalUI != null)
				{
					List<ParamJournalUI> rNouvelleListeParamJournalUI = rListeParamJournalUI.FindAll(x => x.DateCloture.CompareTo(dateDebut) >= 0);
					this.Entity.ListeParametresJournauxUI = rNouvelleListeParamJournalUI == null ? new List<ParamJournalUI>() : rNouvelleListeParamJournalUI;
					
					ListeParametresJournauxUI.Refresh();
					if (this.Entity.ListeParametresJournauxUI.Count > 0)
					{
						ListeParametresJournauxUI.MoveCurrentToFirst();
					}
					
				}
				else
				{
					this.Entity.ListeParametresJournauxUI = new List<ParamJournalUI>();
					ListeParametresJournauxUI.Refresh();
				}
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region ExerciceId (Propriété associée à la propriété ExerciceId de AnnulationArreteJournauxUI)
		/// <summary>
		/// Accesseur de AnnulationArreteJournauxUIView.
		/// </summary>
		public System.Guid ExerciceId {
			get { return this.GetValue(AnnulationArreteJournauxUIView.ExerciceIdProperty); }
			set { this.SetValue(AnnulationArreteJournauxUIView.ExerciceIdProperty, value); }
		}

		/// <summary>
		/// Description de AnnulationArreteJournauxUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Guid>(
			"ExerciceId");

		#endregion

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region DossierId (Propriété associée à la propriété DossierId de AnnulationArreteJournauxUI)
		/// <summary>
		/// Accesseur de AnnulationArreteJournauxUIView.
		/// </summary>
		public System.Guid DossierId {
			get { return this.GetValue(AnnulationArreteJournauxUIView.DossierIdProperty); }
			set { this.SetValue(AnnulationArreteJournauxUIView.DossierIdProperty, value); }
		}

		/// <summary>
		/// Description de AnnulationArreteJournauxUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Guid>(
			"DossierId");

		#endregion

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region DateDebut (Propriété associée à la propriété DateDebut de AnnulationArreteJournauxUI)
		/// <summary>
		/// Accesseur de AnnulationArreteJournauxUIView.
		/// </summary>
		public System.Nullable<System.DateTime> DateDebut {
			get { return this.GetValue(AnnulationArreteJournauxUIView.DateDebutProperty); }
			set { this.SetValue(AnnulationArreteJournauxUIView.DateDebutProperty, value); }
		}

		/// <summary>
		/// Description de AnnulationArreteJournauxUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>> DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>>(
			"DateDebut");

		#endregion

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region DateFin (Propriété associée à la propriété DateFin de AnnulationArreteJournauxUI)
		/// <summary>
		/// Accesseur de AnnulationArreteJournauxUIView.
		/// </summary>
		public System.Nullable<System.DateTime> DateFin {
			get { return this.GetValue(AnnulationArreteJournauxUIView.DateFinProperty); }
			set { this.SetValue(AnnulationArreteJournauxUIView.DateFinProperty, value); }
		}

		/// <summary>
		/// Description de AnnulationArreteJournauxUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>> DateFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, System.Nullable<System.DateTime>>(
			"DateFin");

		#endregion

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region ListeParametresJournauxUI (Propriété associée à la propriété ListeParametresJournauxUI de AnnulationArreteJournauxUI)
		/// <summary>
		/// Accesseur de AnnulationArreteJournauxUIView.
		/// </summary>
		public Lanlavik.Windows.Data.ListView<ParamJournalUIView> ListeParametresJournauxUI {
			get { return this.GetValue(AnnulationArreteJournauxUIView.ListeParametresJournauxUIProperty); }
		}

		/// <summary>
		/// Description de AnnulationArreteJournauxUIView.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI, ParamJournalUIView> ListeParametresJournauxUIProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParamJournalUI, ParamJournalUIView>(
			"ListeParametresJournauxUI");

		#endregion

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region AnnulationArreteJournauxUIViewInstance (Propriété associée à AnnulationArreteJournauxUIView.Instance)
		/// <summary>
		/// Description de AnnulationArreteJournauxUIView.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView> AnnulationArreteJournauxUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux.AnnulationArreteJournauxUIView>();

		#endregion
	}
}

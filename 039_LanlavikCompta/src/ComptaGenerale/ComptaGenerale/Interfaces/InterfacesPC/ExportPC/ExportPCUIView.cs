using System;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ExportPC
{
	public class ExportPCUIView : EntityViewBase<ExportPCUI>
	{
		#region Object properties

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ExportPCUI, ExportPCUIView> ExportPCUIViewInstance = new EntityInstanceProperty<ExportPCUI, ExportPCUIView>();

		#endregion
		#region Value properties

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ExportPCUI, ExportPCUIView, Guid> CompteDebutIdProperty = new EntityValueProperty<ExportPCUI, ExportPCUIView, Guid>("CompteDebutId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ExportPCUI, ExportPCUIView, Guid> CompteFinIdProperty = new EntityValueProperty<ExportPCUI, ExportPCUIView, Guid>("CompteFinId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ExportPCUI, ExportPCUIView, System.Nullable<bool>> ExportComptesAuxiliairesDemandeProperty = new EntityValueProperty<ExportPCUI, ExportPCUIView, System.Nullable<bool>>("ExportComptesAuxiliairesDemande");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ExportPCUI, ExportPCUIView, Guid> DossierIdProperty = new EntityValueProperty<ExportPCUI, ExportPCUIView, Guid>("DossierId");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ExportPCUI, ExportPCUIView, Guid> ExerciceIdProperty = new EntityValueProperty<ExportPCUI, ExportPCUIView, Guid>("ExerciceId");

		#endregion

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static ExportPCUIView()
		{
			ExportPCUIViewInstance.SetDefaultValues += ExportPCUIViewInstance_SetDefaultValues;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExportPCUIView"/> class.
		/// </summary>
		public ExportPCUIView()
		{
			CompteLookupModule.LookupEvents[CompteDebutIdProperty].Initialize += ExportPCUIView_CompteDebutFinInitialize;
			CompteLookupModule.LookupEvents[CompteFinIdProperty].Initialize += ExportPCUIView_CompteDebutFinInitialize;
		}

		private void ExportPCUIView_CompteDebutFinInitialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			e.Params.Filtres.FiltreCompte.DossierId = DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceId;
			e.Params.ActiverGestionEtalon = false;
			e.Params.AutoriseSaisieInexistant = false;
			e.Params.AutoriseCreationAutomatique = false;
			e.Params.AutoriseCreationManuelle = false;
			e.Params.EstCompteObligatoire = true;
			e.Params.EstEnSaisieEcriture = false;
		}

		private static void ExportPCUIViewInstance_SetDefaultValues(Object sender, EntityInstancePropertySetDefaultValuesEventArgs<ExportPCUI, ExportPCUIView> e)
		{
			e.NewEntity.ExportComptesAuxiliairesDemande = true;
			e.NewEntity.DossierId = ((IObjectProvider) e.EntityView.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
			e.NewEntity.ExerciceId = ((IObjectProvider) e.EntityView.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

			if (!e.NewEntity.DossierId.IsNullOrEmpty() && !e.NewEntity.ExerciceId.IsNullOrEmpty())
			{
				var listCompteCallResult = ((IObjectProvider)e.EntityView.Module).InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(e.NewEntity.DossierId, e.NewEntity.ExerciceId);

				if (e.EntityView.CheckBusinessResult(listCompteCallResult) && listCompteCallResult.Value != null)
				{
					var LstCpt = listCompteCallResult.Value.OrderBy(c => c.CompteInfosBase.Compte);

					var compteFirst = LstCpt.FirstOrDefault();
					if (compteFirst != null && !compteFirst.Id.IsNullOrEmpty())
					{
						e.NewEntity.CompteDebutId = compteFirst.Id;

						var compteLast = LstCpt.LastOrDefault();
						if (compteLast != null && !compteLast.Id.IsNullOrEmpty())
						{
							e.NewEntity.CompteFinId = compteLast.Id;
							e.IsRecordable = true;
						}
					}
				}
			}
		}

		#region Object properties

		#endregion
		#region Value properties

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid CompteDebutId
		{
			get { return GetValue(CompteDebutIdProperty); }
			set { SetValue(CompteDebutIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid CompteFinId
		{
			get { return GetValue(CompteFinIdProperty); }
			set { SetValue(CompteFinIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ExportComptesAuxiliairesDemande
		{
			get { return GetValue(ExportComptesAuxiliairesDemandeProperty); }
			set { SetValue(ExportComptesAuxiliairesDemandeProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get { return GetValue(ExerciceIdProperty); }
			set { SetValue(ExerciceIdProperty, value); }
		}

		#endregion

	}
}

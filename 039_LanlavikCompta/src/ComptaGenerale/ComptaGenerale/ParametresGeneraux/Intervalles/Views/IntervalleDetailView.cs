using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;

using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views
{
	public class IntervalleDetailView : EntityViewBase<IntervalleDetail>
	{
		#pragma warning disable 1591
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		new public static readonly EntityInstanceProperty<IntervalleDetail, IntervalleDetailView> IntervalleDetailViewInstance = new EntityInstanceProperty<IntervalleDetail, IntervalleDetailView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<IntervalleDetail, IntervalleDetailView, System.Nullable<short>> OrdreProperty = new EntityValueProperty<IntervalleDetail, IntervalleDetailView, System.Nullable<short>>("Ordre");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<IntervalleDetail, IntervalleDetailView, string> CompteDebutProperty = new EntityValueProperty<IntervalleDetail, IntervalleDetailView, string>("CompteDebut");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<IntervalleDetail, IntervalleDetailView, string> CompteFinProperty = new EntityValueProperty<IntervalleDetail, IntervalleDetailView, string>("CompteFin");
		#pragma warning restore 1591
		
		static IntervalleDetailView()
		{
			CompteFinProperty.Changing += CompteFinProperty_Changing;
			CompteDebutProperty.Changing += CompteDebutProperty_Changing;
		}
		
		public IntervalleDetailView()
		{
			CompteIntervalleLookupModule.LookupEvents[CompteDebutProperty].Initialize += SaisieParametrageIntervCptModuleDebut_Initialize;
			CompteIntervalleLookupModule.LookupEvents[CompteFinProperty].Initialize += SaisieParametrageIntervCptModuleFin_Initialize;
			
		}
		
		private static void CompteDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<IntervalleDetail, IntervalleDetailView, string> e)
		{
			if (!String.IsNullOrEmpty(e.ProposedValue))
			{
				if (CompteRules.EstCompteNumerique(e.ProposedValue))
				{
					CompteRules.CompleterCompte(e.ProposedValue, CaractereCompletionCompte.CaractereZero, 10);
				}
				else
				{
					e.BusinessResult.AddError(() => e.EntityView.CompteDebut, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.CptCaracteresNumerique");
				}
			    
				if (!String.IsNullOrEmpty(e.EntityView.CompteFin))
				{	
					if (e.ProposedValue.CompareTo(e.EntityView.CompteFin) >= 0)
					{
					    e.BusinessResult.AddError(() => e.EntityView.CompteDebut, BusinessErrorKindsCompta.IntervallesCompte.CompteDebutSuperieurCompteFin,
					    	"ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.CompteDebutSuperieurCompteFin");
					}
				}
			}
		}
		
		private static void CompteFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<IntervalleDetail, IntervalleDetailView, string> e)
		{
			if (!String.IsNullOrEmpty(e.ProposedValue))
			{
				if (CompteRules.EstCompteNumerique(e.ProposedValue))
				{
					CompteRules.CompleterCompte(e.ProposedValue, CaractereCompletionCompte.CaractereNeuf, 10) ;
				}
				else
				{
					e.BusinessResult.AddError(() => e.EntityView.CompteFin, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.CptCaracteresNumerique");
				}
				if (!String.IsNullOrEmpty(e.EntityView.CompteDebut))
				{	
					if (e.ProposedValue.CompareTo(e.EntityView.CompteDebut) <= 0)
					{
					    e.BusinessResult.AddError(() => e.EntityView.CompteFin, BusinessErrorKindsCompta.IntervallesCompte.CompteDebutSuperieurCompteFin,
					    	"ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.CompteDebutSuperieurCompteFin");
					}
				}
			}
		}

		private void SaisieParametrageIntervCptModuleDebut_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			//Filtre dossier et exercice courant
			e.Params.Filtres.FiltreCompte.ExerciceId = (Module as IIntervalleManager).ExerciceId();
			e.Params.Filtres.FiltreCompte.DossierId = (Module as IIntervalleManager).DossierId();
			
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.EstEnSaisieIntervalle = true;
			e.Params.EstCompteObligatoire = false;
			e.Params.CaractereCompletion = CaractereCompletionCompte.CaractereZero;

		}
		
		private void SaisieParametrageIntervCptModuleFin_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			//Filtre dossier et exercice courant
			e.Params.Filtres.FiltreCompte.ExerciceId = (Module as IIntervalleManager).ExerciceId();
			e.Params.Filtres.FiltreCompte.DossierId = (Module as IIntervalleManager).DossierId();
			
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.EstEnSaisieIntervalle = true;
			e.Params.EstCompteObligatoire = false;
			e.Params.CaractereCompletion = CaractereCompletionCompte.CaractereNeuf;
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<short> Ordre
		{
			get { return GetValue<System.Nullable<short>>(OrdreProperty); }
			set { SetValue<System.Nullable<short>>(OrdreProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CompteDebut
		{
			get { return GetValue<string>(CompteDebutProperty); }
			set { SetValue<string>(CompteDebutProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CompteFin
		{
			get { return GetValue<string>(CompteFinProperty); }
			set { SetValue<string>(CompteFinProperty, value); }
		}
	}
}

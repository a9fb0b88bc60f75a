using System.CodeDom.Compiler;
using System.Windows.Markup;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire {
	public class FusionDossierCompteBancaireUIView : EntityViewBase<FusionDossierCompteBancaireUI> {
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FusionDossierCompteBancaireUI, FusionDossierCompteBancaireUIView> FusionDossierCompteBancaireUIViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<FusionDossierCompteBancaireUI, FusionDossierCompteBancaireUIView, DossierCompteBancaireUI, DossierCompteBancaireUIView> CompteBancaireDestinationProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<FusionDossierCompteBancaireUI, FusionDossierCompteBancaireUIView, DossierCompteBancaireUI, DossierCompteBancaireUIView> ComptesBancairesAFusionnerProperty;
		static FusionDossierCompteBancaireUIView() {
			FusionDossierCompteBancaireUIViewInstance = new EntityInstanceProperty<FusionDossierCompteBancaireUI, FusionDossierCompteBancaireUIView>();
			CompteBancaireDestinationProperty = new EntityListProperty<FusionDossierCompteBancaireUI, FusionDossierCompteBancaireUIView, DossierCompteBancaireUI, DossierCompteBancaireUIView>("CompteBancaireDestination");
			ComptesBancairesAFusionnerProperty = new EntityListProperty<FusionDossierCompteBancaireUI, FusionDossierCompteBancaireUIView, DossierCompteBancaireUI, DossierCompteBancaireUIView>("ComptesBancairesAFusionner");
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DossierCompteBancaireUIView> CompteBancaireDestination {
			get { return GetValue(CompteBancaireDestinationProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DossierCompteBancaireUIView> ComptesBancairesAFusionner {
			get { return GetValue(ComptesBancairesAFusionnerProperty); }
		}
	}
}

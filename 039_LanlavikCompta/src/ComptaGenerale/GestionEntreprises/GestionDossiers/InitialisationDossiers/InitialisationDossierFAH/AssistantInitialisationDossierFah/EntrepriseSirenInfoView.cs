using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Forms;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
	public class EntrepriseSirenInfoView : EntityViewBase<EntrepriseSirenInfo>
	{
        public Visibility VisibiliteTypeDossier
        {
            get;
            set;
        }

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EntrepriseSirenView EntrepriseSiren
		{
			get { return GetValue<EntrepriseSirenView>(EntrepriseSirenProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeFonctionnaliteEntreprise TypeFonctionnaliteEntreprise
		{
			get { return GetValue<TypeFonctionnaliteEntreprise>(TypeFonctionnaliteEntrepriseProperty); }
			set { SetValue<TypeFonctionnaliteEntreprise>(TypeFonctionnaliteEntrepriseProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EntrepriseSirenInfo, EntrepriseSirenInfoView> EntrepriseSirenInfoViewInstance = new EntityInstanceProperty<EntrepriseSirenInfo, EntrepriseSirenInfoView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<EntrepriseSirenInfo, EntrepriseSirenInfoView, EntrepriseSiren, EntrepriseSirenView> EntrepriseSirenProperty = new EntityReferenceProperty<EntrepriseSirenInfo, EntrepriseSirenInfoView, EntrepriseSiren, EntrepriseSirenView>("EntrepriseSiren");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSirenInfo, EntrepriseSirenInfoView, TypeFonctionnaliteEntreprise> TypeFonctionnaliteEntrepriseProperty = new EntityValueProperty<EntrepriseSirenInfo, EntrepriseSirenInfoView, TypeFonctionnaliteEntreprise>("TypeFonctionnaliteEntreprise");
	}
}

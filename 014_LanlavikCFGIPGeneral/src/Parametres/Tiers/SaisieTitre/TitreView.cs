using System;
using System.Linq;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using System.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Controls;
using System.Windows.Controls;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTitre
{
	public class TitreView : EntityViewBase<Titre>
	{
        [DependOn("IsAdding")]
        [DependOn("IsAdded")]
        public RightType CodeLectureSeule
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(!IsAdding && !IsAdded);
            }
        }



		#region Code généré par l'assistant d'entité d'affichage
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityInstanceProperty<Titre, TitreView> TitreViewInstance;
            
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Guid Id
		{
			get { return GetValue<System.Guid>(IdProperty); }
			set { SetValue<System.Guid>(IdProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Titre, TitreView, System.Guid> IdProperty;
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Code
		{
			get { return GetValue<string>(CodeProperty); }
			set { SetValue<string>(CodeProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Titre, TitreView, string> CodeProperty;
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string LibelleListe
		{
			get { return GetValue<string>(LibelleListeProperty); }
			set { SetValue<string>(LibelleListeProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Titre, TitreView, string> LibelleListeProperty;
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Titre, TitreView, string> LibelleProperty;
		#endregion Code généré par l'assistant d'entité d'affichage

        static TitreView()
        {
            TitreViewInstance = new EntityInstanceProperty<Titre, TitreView>();
            IdProperty = new EntityValueProperty<Titre, TitreView, Guid>("Id");
            CodeProperty = new EntityValueProperty<Titre, TitreView, string>("Code");
            LibelleListeProperty = new EntityValueProperty<Titre, TitreView, string>("LibelleListe");
            LibelleProperty = new EntityValueProperty<Titre, TitreView, string>("Libelle");

            CodeProperty.MaxLength = 5;
            LibelleProperty.MaxLength = 30;
            LibelleListeProperty.MaxLength = 5;
            
            CodeProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_ + -";
            CodeProperty.FilterCharMode = FilterCharMode.Authorized;

            TitreViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<Titre, TitreView>>(TitreViewInstance_Validating);
            CodeProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<Titre, TitreView, string>>(CodeProperty_Changing);
            TitreViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<Titre, TitreView>>(TitreViewInstance_SetDefaultValues);
        }

        private static void TitreViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Titre, TitreView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
        }

        private static void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Titre, TitreView, string> e)
        {
            if (((SaisieTitreModule)e.EntityView.Module).CurrentItems.Where(titre => titre.Code == e.ProposedValue && !titre.IsAdding).Any())
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CodeProperty.Name].Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieTitreForm.CodeDejaExistant"));
            }
        }

        private static void TitreViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Titre, TitreView> e)
        {
            if (e.EntityView != null)
            {
                if (string.IsNullOrEmpty(e.EntityView.Code))
                {
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CodeProperty.Name].Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieTitreForm.CodeObligatoire"));
                }
                if (string.IsNullOrEmpty(e.EntityView.LibelleListe))
                {
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[LibelleListeProperty.Name].Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieTitreForm.LibelleObligatoire"));
                }
                if (string.IsNullOrEmpty(e.EntityView.Libelle))
                {
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[LibelleProperty.Name].Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieTitreForm.LibelleObligatoire"));
                }
            }
        }

	}
}

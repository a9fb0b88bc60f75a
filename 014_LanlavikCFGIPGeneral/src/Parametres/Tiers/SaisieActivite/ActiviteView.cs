using System;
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

namespace Lanlavik.CFGIP.General.Parametres.Tiers.SaisieActivite
{
	public class ActiviteView : EntityViewBase<Activite>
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
		public static readonly EntityInstanceProperty<Activite, ActiviteView> ActiviteViewInstance;
            
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Guid Id
		{
			get { return GetValue<System.Guid>(IdProperty); }
			set { SetValue<System.Guid>(IdProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, System.Guid> IdProperty;
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Code
		{
			get { return GetValue<string>(CodeProperty); }
			set { SetValue<string>(CodeProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, string> CodeProperty;
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Activite, ActiviteView, string> LibelleProperty;
		#endregion Code généré par l'assistant d'entité d'affichage

        static ActiviteView()
        {
            ActiviteViewInstance = new EntityInstanceProperty<Activite, ActiviteView>();
            IdProperty = new EntityValueProperty<Activite, ActiviteView, Guid>("Id");
            CodeProperty = new EntityValueProperty<Activite, ActiviteView, string>("Code");
            LibelleProperty = new EntityValueProperty<Activite, ActiviteView, string>("Libelle");
            CodeProperty.MaxLength = 5;
            LibelleProperty.MaxLength = 30;
            CodeProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            CodeProperty.FilterCharMode = FilterCharMode.Authorized;
            ActiviteViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<Activite, ActiviteView>>(ActiviteViewInstance_SetDefaultValues);
            ActiviteViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<Activite, ActiviteView>>(ActiviteViewInstance_Validating);
        }

        private static void ActiviteViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Activite, ActiviteView> e)
        {
            e.EntityView.Id = Guid.NewGuid();
        }

        private static void ActiviteViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Activite, ActiviteView> e)
        {
            if (e.EntityView != null)
            {
                if (string.IsNullOrEmpty(e.EntityView.Code))
                {
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CodeProperty.Name].Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieActiviteModule.CodeObligatoire"));
                }
                if (string.IsNullOrEmpty(e.EntityView.Libelle))
                {
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[LibelleProperty.Name].Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieActiviteModule.LibelleObligatoire"));
                }
            }
        }
	}
}

using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using System.Windows;
using Lanlavik.Windows.Rights;
using System.Windows.Controls;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConvention
{
	public class TypeConventionTypePartenaireView : EntityViewBase<TypeConventionTypePartenaire>
	{
        [DependOn("TypePartenaire")]
        public string TypePartenaireTraduit 
        { 
            get 
            {
                return this.TypePartenaire.HasValue ? EnumHelper.GetResourceString(this.TypePartenaire.Value) : string.Empty;
            }
        }



		#region Code généré par l'assistant d'entité d'affichage
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityInstanceProperty<TypeConventionTypePartenaire, TypeConventionTypePartenaireView> TypeConventionTypePartenaireViewInstance = new EntityInstanceProperty<TypeConventionTypePartenaire, TypeConventionTypePartenaireView>();
            
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<TypePartenaire> TypePartenaire
		{
			get { return GetValue<System.Nullable<TypePartenaire>>(TypePartenaireProperty); }
			set { SetValue<System.Nullable<TypePartenaire>>(TypePartenaireProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<TypeConventionTypePartenaire, TypeConventionTypePartenaireView, System.Nullable<TypePartenaire>> TypePartenaireProperty;
		#endregion Code généré par l'assistant d'entité d'affichage

        static TypeConventionTypePartenaireView()
        {
            TypePartenaireProperty = new EntityValueProperty<TypeConventionTypePartenaire, TypeConventionTypePartenaireView, System.Nullable<TypePartenaire>>("TypePartenaire");
            TypePartenaireProperty.IsNullable = false;
        } 
	}
}

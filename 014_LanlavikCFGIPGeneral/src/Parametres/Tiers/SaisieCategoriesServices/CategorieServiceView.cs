#pragma warning disable

#region Usings
using System;
using System.Linq.Expressions;
using System.CodeDom.Compiler;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel.Internal;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
#endregion

namespace Lanlavik.CFGIP.General.Parametres.Tiers.SaisieCategoriesServices {// "CFGIP.General.Parametres.Tiers.SaisieCategoriesServicesForm"
	/// <summary>
	/// Customized class of <c>CategorieServiceView</c>
	/// Use this class to customize champ view and/or add validation rules
	/// </summary>
	public class CategorieServiceView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>  // refCodeGenViewDefAttribut
	{
		#region Descriptors

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView> CategorieServiceViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView>();  // refCodeGenEntityStaticFieldProperty

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView, System.Guid> IdProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView, System.Guid>("Id");  // refCodeGenStaticFieldProperty

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView, System.String> CodeProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView, System.String>("Code");  // refCodeGenStaticFieldProperty

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView, System.String> LibelleProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView, System.String>("Libelle");  // refCodeGenStaticFieldProperty
		
		static CategorieServiceView()
		{
			// refCodePartialMethodHookAttribut#0 - Customize descriptors
            CodeProperty.MaxLength = 5;
            LibelleProperty.MaxLength = 30;
 
            CodeProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            CodeProperty.FilterCharMode = FilterCharMode.Authorized;

			CategorieServiceViewInstance.Validating += CategorieServiceViewInstance_Validating;
			CategorieServiceViewInstance.SetDefaultValues += CategorieServiceViewInstance_SetDefaultValues;
		}

		static void CategorieServiceViewInstance_SetDefaultValues(object? sender, EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView> e)
		{
			e.NewEntity.Id = Guid.NewGuid();
		}

		static void CategorieServiceViewInstance_Validating(object? sender, EntityInstancePropertyValidatingEventArgs<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService, CategorieServiceView> e)
		{
			if (e.EntityView != null)
			{
				// Le code est obligatoire
				if (string.IsNullOrEmpty(e.EntityView.Code))
				{
					e.EntityView.CheckBusinessError(() => e.EntityView.Code, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieCategoriesServicesForm.CodeObligatoire");
				}

				// Le libellé est obligatoire
				if (string.IsNullOrEmpty(e.EntityView.Libelle))
				{
					e.EntityView.CheckBusinessError(() => e.EntityView.Libelle, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieCategoriesServicesForm.LibelleObligatoire");
				}
			}
		}
		#endregion
		

		#region Values

		// refCodePartialMethodHookAttribut#1 - Customize CodeEnLectureSeule
		[DependOn(nameof(global::Lanlavik.CFGIP.General.Parametres.Tiers.SaisieCategoriesServices.CategorieServiceView.IsAdding))]  // refCodePartialMethodHookAttribut#2
		[DependOn(nameof(global::Lanlavik.CFGIP.General.Parametres.Tiers.SaisieCategoriesServices.CategorieServiceView.IsAdded))]  // refCodePartialMethodHookAttribut#3
		public RightType CodeEnLectureSeule => (!IsAdding && !IsAdded).ReadOnlyToRightType();

		// refCodePartialMethodHookAttribut#4 - Customize Id

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public global::System.Guid Id  // refCodeGenInputPropertyAttribut
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}

		// refCodePartialMethodHookAttribut#6 - Customize Code

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public global::System.String Code  // refCodeGenInputPropertyAttribut
		{
			get
			{
				return GetValue(CodeProperty);
			}
			set
			{
				SetValue(CodeProperty, value);
			}
		}

		// refCodePartialMethodHookAttribut#8 - Customize Libelle

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public global::System.String Libelle  // refCodeGenInputPropertyAttribut
		{
			get
			{
				return GetValue(LibelleProperty);
			}
			set
			{
				SetValue(LibelleProperty, value);
			}
		}
		#endregion
	}
}

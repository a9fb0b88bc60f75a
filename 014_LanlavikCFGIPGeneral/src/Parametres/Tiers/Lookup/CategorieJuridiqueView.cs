#pragma warning disable

#region Usings
using System;
using System.Linq;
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

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{// "CFGIP.General.Parametres.Tiers.CodeGeneratedEntitiesFormParametresTiers"
	/// <summary>
	/// Customized class of <c>CategorieJuridiqueView</c>
	/// Use this class to customize champ view and/or add validation rules
	/// </summary>
	public class CategorieJuridiqueView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>  // refCodeGenViewDefAttribut
	{
		#region Descriptors

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView> CategorieJuridiqueViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView>();  // refCodeGenEntityStaticFieldProperty

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView, System.String> CodeInseeProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView, System.String>("CodeInsee");  // refCodeGenStaticFieldProperty

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView, System.String> LibelleProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView, System.String>("Libelle");  // refCodeGenStaticFieldProperty

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView, System.String> LibelleCourtProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique, CategorieJuridiqueView, System.String>("LibelleCourt");  // refCodeGenStaticFieldProperty

		#endregion
		

		#region Values


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public global::System.String CodeInsee  // refCodeGenInputPropertyAttribut
		{
			get
			{
				return GetValue(CodeInseeProperty);
			}
			set
			{
				SetValue(CodeInseeProperty, value);
			}
		}


		// refCodePartialMethodHookAttribut#0 - Customize Libelle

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


		// refCodePartialMethodHookAttribut#2 - Customize LibelleCourt

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]  // refCodeGenVersionAttribut
		public global::System.String LibelleCourt  // refCodeGenInputPropertyAttribut
		{
			get
			{
				return GetValue(LibelleCourtProperty);
			}
			set
			{
				SetValue(LibelleCourtProperty, value);
			}
		}
		#endregion
	}
}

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
	public class TypeConventionFormatEDIView : EntityViewBase<TypeConventionFormatEDI>
	{

		#region Code généré par l'assistant d'entité d'affichage
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityInstanceProperty<TypeConventionFormatEDI, TypeConventionFormatEDIView> TypeConventionFormatEDIViewInstance = new EntityInstanceProperty<TypeConventionFormatEDI, TypeConventionFormatEDIView>();
            
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<FormatEDI> FormatEDI
		{
			get { return GetValue<System.Nullable<FormatEDI>>(FormatEDIProperty); }
			set { SetValue<System.Nullable<FormatEDI>>(FormatEDIProperty, value); }
		}
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<TypeConventionFormatEDI, TypeConventionFormatEDIView, System.Nullable<FormatEDI>> FormatEDIProperty = new EntityValueProperty<TypeConventionFormatEDI, TypeConventionFormatEDIView, System.Nullable<FormatEDI>>("FormatEDI");
		#endregion Code généré par l'assistant d'entité d'affichage

	}

}

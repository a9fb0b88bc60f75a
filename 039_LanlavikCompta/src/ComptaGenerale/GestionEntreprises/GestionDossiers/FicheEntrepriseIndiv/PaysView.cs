using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Tiers;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	
		
		public class PaysView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Tiers.Pays>
		{
		
			#region Instance property
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView> PaysViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView>();
			#endregion
			
			#region Entity properties
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("Id");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("Libelle");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> CodeIsoAlpha3Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("CodeIsoAlpha3");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, System.Nullable<short>> CodeIsoNumProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, System.Nullable<short>>("CodeIsoNum");
			#endregion
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string Id
			{
				get
				{
					return base.GetValue<string>(IdProperty);
				}
				set
				{
					base.SetValue<string>(IdProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string Libelle
			{
				get
				{
					return base.GetValue<string>(LibelleProperty);
				}
				set
				{
					base.SetValue<string>(LibelleProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string CodeIsoAlpha3
			{
				get
				{
					return base.GetValue<string>(CodeIsoAlpha3Property);
				}
				set
				{
					base.SetValue<string>(CodeIsoAlpha3Property, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Nullable<short> CodeIsoNum
			{
				get
				{
					return base.GetValue<System.Nullable<short>>(CodeIsoNumProperty);
				}
				set
				{
					base.SetValue<System.Nullable<short>>(CodeIsoNumProperty, value);
				}
			}
		}
	
}

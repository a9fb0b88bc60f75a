namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	using System;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	
	/// <summary>This class is an entity view bound on entity <see cref="T:Lanlavik.CFGIP.General.Parametres.Tiers.Pays" />. An entity view allows the use of entity in the Lanlavik.Windows presentation framework. It provides properties on entity fields, value entities navigation properties, to populate collections in collection entities navigation properties and to expose entity references</summary>
	public class PaysView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Tiers.Pays>
	{
		///<summary>
		///Instance Property
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView> PaysViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView>();
		
		///<summary>
		///Id Property corresponding to the attribute Id of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("Id");
		
		///<summary>
		///Libelle Property corresponding to the attribute Libelle of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("Libelle");
		
		///<summary>
		///CodeIsoAlpha3 Property corresponding to the attribute CodeIsoAlpha3 of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string> CodeIsoAlpha3Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, string>("CodeIsoAlpha3");
		
		///<summary>
		///CodeIsoNum Property corresponding to the attribute CodeIsoNum of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, Nullable<short>> CodeIsoNumProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView, Nullable<short>>("CodeIsoNum");
		
		///<summary>
		///Get or Set the component corresponding to the attribute Id of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Id
		{
			get
			{
				return this.GetValue<string>(IdProperty);
			}
			set
			{
				this.SetValue<string>(IdProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute Libelle of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue<string>(LibelleProperty);
			}
			set
			{
				this.SetValue<string>(LibelleProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute CodeIsoAlpha3 of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeIsoAlpha3
		{
			get
			{
				return this.GetValue<string>(CodeIsoAlpha3Property);
			}
			set
			{
				this.SetValue<string>(CodeIsoAlpha3Property, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute CodeIsoNum of the entity Pays
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<short> CodeIsoNum
		{
			get
			{
				return this.GetValue<Nullable<short>>(CodeIsoNumProperty);
			}
			set
			{
				this.SetValue<Nullable<short>>(CodeIsoNumProperty, value);
			}
		}
	}
}

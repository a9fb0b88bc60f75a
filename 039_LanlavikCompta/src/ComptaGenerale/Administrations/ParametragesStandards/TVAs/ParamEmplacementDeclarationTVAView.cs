#pragma warning disable

#region Imports

using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs {
	#region Class ParamEmplacementDeclarationTVAView
	
	/// <summary>
	/// Represents the typed entity view on <see cref="ParamEmplacementDeclarationTVA"/>.
	/// </summary>
	public class ParamEmplacementDeclarationTVAView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA> {
		/// <summary>
		/// The instance property.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ParamEmplacementDeclarationTVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>();
		
		/// <summary>
		/// Propriété AutresTauxProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Boolean>> AutresTauxProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Boolean>>("AutresTaux");
		
		/// <summary>
		/// Propriété FormulaireTVACodeProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.String> FormulaireTVACodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.String>("FormulaireTVACode");
		
		/// <summary>
		/// Propriété LigneFormulaireTVACodeProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.String> LigneFormulaireTVACodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.String>("LigneFormulaireTVACode");
		
		/// <summary>
		/// Propriété OrdreProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Int32>> OrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Int32>>("Ordre");
		
		/// <summary>
		/// Propriété TauxTVAProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Decimal>> TauxTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Decimal>>("TauxTVA");
		
		/// <summary>
		/// Propriété TousTauxProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Boolean>> TousTauxProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<System.Boolean>>("TousTaux");
		
		/// <summary>
		/// Propriété TypeOperationTVACodeProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.String> TypeOperationTVACodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.String>("TypeOperationTVACode");
		
		/// <summary>
		/// Proxy typé pour la propriété AutresTaux
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> AutresTaux {
			get {
				return this.GetValue<System.Nullable<System.Boolean>>(AutresTauxProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Boolean>>(AutresTauxProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété FormulaireTVACode
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String FormulaireTVACode {
			get {
				return this.GetValue<System.String>(FormulaireTVACodeProperty);
			}
			set {
				this.SetValue<System.String>(FormulaireTVACodeProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété LigneFormulaireTVACode
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String LigneFormulaireTVACode {
			get {
				return this.GetValue<System.String>(LigneFormulaireTVACodeProperty);
			}
			set {
				this.SetValue<System.String>(LigneFormulaireTVACodeProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété Ordre
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> Ordre {
			get {
				return this.GetValue<System.Nullable<System.Int32>>(OrdreProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Int32>>(OrdreProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété TauxTVA
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> TauxTVA {
			get {
				return this.GetValue<System.Nullable<System.Decimal>>(TauxTVAProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Decimal>>(TauxTVAProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété TousTaux
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> TousTaux {
			get {
				return this.GetValue<System.Nullable<System.Boolean>>(TousTauxProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Boolean>>(TousTauxProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété TypeOperationTVACode
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String TypeOperationTVACode {
			get {
				return this.GetValue<System.String>(TypeOperationTVACodeProperty);
			}
			set {
				this.SetValue<System.String>(TypeOperationTVACodeProperty, value);
			}
		}
	}
	#endregion
}

#region USINGS DIRECTIVES

using System;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views
{
	public class CodeTauxTVAView : EntityViewBase<CodeTauxTVA>
	{
		/// <summary>
		/// Le texte du taux
		/// </summary>
		[DependOn(nameof(TauxTVA))]
		public string TexteTaux
		{
			get
			{
				if (TauxTVA == null)
					return string.Empty;
				else
					return TauxTVA.ToStringTauxFormate(2) + " %";
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeTVA {
			get {
				return this.GetValue<string>(CodeTVAProperty);
			}
			set {
				this.SetValue<string>(CodeTVAProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid IdTVA {
			get {
				return this.GetValue<System.Guid>(IdTVAProperty);
			}
			set {
				this.SetValue<System.Guid>(IdTVAProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleTVA {
			get {
				return this.GetValue<string>(LibelleTVAProperty);
			}
			set {
				this.SetValue<string>(LibelleTVAProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> TauxTVA {
			get {
				return this.GetValue<System.Nullable<decimal>>(TauxTVAProperty);
			}
			set {
				this.SetValue<System.Nullable<decimal>>(TauxTVAProperty, value);
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA> TypeCodeTVA {
			get {
				return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>>(TypeCodeTVAProperty);
			}
			set {
				this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>>(TypeCodeTVAProperty, value);
			}
		}
		#region CodeDom Generated Code
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CodeTauxTVA, CodeTauxTVAView> CodeTauxTVAViewInstance = new EntityInstanceProperty<CodeTauxTVA, CodeTauxTVAView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, string> CodeTVAProperty = new EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, string>(nameof(CodeTauxTVA.CodeTVA));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, System.Guid> IdTVAProperty = new EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, System.Guid>(nameof(CodeTauxTVA.IdTVA));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, string> LibelleTVAProperty = new EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, string>(nameof(CodeTauxTVA.LibelleTVA));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, System.Nullable<decimal>> TauxTVAProperty = new EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, System.Nullable<decimal>>(nameof(CodeTauxTVA.TauxTVA));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>> TypeCodeTVAProperty = new EntityValueProperty< CodeTauxTVA, CodeTauxTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>>(nameof(CodeTauxTVA.TypeCodeTVA));
		#endregion

	}
}

#region Auto-généré. ATTENTION : cette section sera régénérée.

using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{
	public class DeclarationTVACodeView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA.DeclarationTVACodeView> DeclarationTVACodeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA.DeclarationTVACodeView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid>("Id");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id {
			get {
				return this.GetValue<System.Guid>(IdProperty);
			}
			set {
				this.SetValue<System.Guid>(IdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid> TVAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid>("TVAId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid TVAId {
			get {
				return this.GetValue<System.Guid>(TVAIdProperty);
			}
			set {
				this.SetValue<System.Guid>(TVAIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Code");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code {
			get {
				return this.GetValue<string>(CodeProperty);
			}
			set {
				this.SetValue<string>(CodeProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Libelle");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle {
			get {
				return this.GetValue<string>(LibelleProperty);
			}
			set {
				this.SetValue<string>(LibelleProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, bool?> EstExcluDeclarationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, bool?>("EstExcluDeclaration");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstExcluDeclaration {
			get {
				return this.GetValue<bool?>(EstExcluDeclarationProperty);
			}
			set {
				this.SetValue<bool?>(EstExcluDeclarationProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA> FaitGenerateurTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA>("FaitGenerateurTVA");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FaitGenerateurTVA FaitGenerateurTVA {
			get {
				return this.GetValue<FaitGenerateurTVA>(FaitGenerateurTVAProperty);
			}
			set {
				this.SetValue<FaitGenerateurTVA>(FaitGenerateurTVAProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView> ListeTVASyntheseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView>("ListeTVASynthese");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DeclarationTVASyntheseView> ListeTVASynthese {
			get {
				return this.GetValue<ListView<DeclarationTVASyntheseView>>(ListeTVASyntheseProperty);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView>("TypeOperationTVA");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeOperationTVAView TypeOperationTVA {
			get {
				return this.GetValue<TypeOperationTVAView>(TypeOperationTVAProperty);
			}
		}
	}
}

#endregion

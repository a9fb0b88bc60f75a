using System;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
	/// <summary>
	/// Représentation affichable d'une entreprise ou d'un établissement
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "taken over from backend")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "taken over from backend")]
	[SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "It becomes a reference type, not a value type as is expected by the rule.")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Should be corrected for each class, generated automatically")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Set", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Using", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Out", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Global", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]

	[Lanlavik.Build.Core.Annotations.SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Entities classes are generated from backend")]
	public class PresentationEntrepriseEtablissementSimpleView : EntityViewBase<PresentationEntrepriseEtablissementSimple>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView> PresentationEntrepriseEtablissementSimpleViewInstance = new EntityInstanceProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.Guid> IdProperty = new EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.Guid>("Id");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.String> CodeProperty = new EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.String>("Code");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue(CodeProperty);
			}
			set
			{
				this.SetValue(CodeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.String> DenominationProperty = new EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.String>("Denomination");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Denomination
		{
			get
			{
				return this.GetValue(DenominationProperty);
			}
			set
			{
				this.SetValue(DenominationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.String> NomCommercialProperty = new EntityValueProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::System.String>("NomCommercial");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string NomCommercial
		{
			get
			{
				return this.GetValue(NomCommercialProperty);
			}
			set
			{
				this.SetValue(NomCommercialProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView> EtablissementsProperty = new EntityListProperty<PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView, global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.PresentationEntrepriseEtablissementSimple, PresentationEntrepriseEtablissementSimpleView>("Etablissements");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public ListView<PresentationEntrepriseEtablissementSimpleView> Etablissements
		{
			get
			{
				return this.GetValue(EtablissementsProperty);
			}
		}
	}
}

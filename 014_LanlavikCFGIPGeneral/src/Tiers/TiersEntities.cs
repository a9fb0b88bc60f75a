using System;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{


	/// <summary>
	/// Représente les données du tiers
	/// </summary>
	/// <typeparam name="T">Le type du tiers</typeparam>
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "taken over from backend")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "taken over from backend")]
	[SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "It becomes a reference type, not a value type as is expected by the rule.")]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Should be corrected for each class, generated automatically")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Set", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Using", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Out", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Global", Justification = "In MVVM pattern, the plural is mandatory to match the Web Development standards")]

	[Lanlavik.Build.Core.Annotations.SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Entities classes are generated from backend")]
	public class TiersView<T> : EntityViewBase<T> where T : Tiers
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<T, TiersView<T>> TiersViewInstance = new EntityInstanceProperty<T, TiersView<T>>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<T, TiersView<T>, global::System.Guid> IdProperty = new EntityValueProperty<T, TiersView<T>, global::System.Guid>("Id");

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
		public static readonly EntityReferenceProperty<T, TiersView<T>, Coordonnees, CoordonneesView> CoordonneesProperty = new EntityReferenceProperty<T, TiersView<T>, Coordonnees, CoordonneesView>("Coordonnees");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public CoordonneesView Coordonnees
		{
			get
			{
				return this.GetValue(CoordonneesProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListProperty<T, TiersView<T>, CompteBancaire, CompteBancaireView> ComptesBancairesProperty = new EntityListProperty<T, TiersView<T>, CompteBancaire, CompteBancaireView>("ComptesBancaires");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public ListView<CompteBancaireView> ComptesBancaires
		{
			get
			{
				return this.GetValue(ComptesBancairesProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityReferenceProperty<T, TiersView<T>, TiersExport, TiersExportView> TiersExportProperty = new EntityReferenceProperty<T, TiersView<T>, TiersExport, TiersExportView>("TiersExport");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public TiersExportView TiersExport
		{
			get
			{
				return this.GetValue(TiersExportProperty);
			}
		}
	}

	/// <summary>
	/// Représentation affichable des identifiants d'export d'un tiers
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
	public class TiersExportView : EntityViewBase<TiersExport>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<TiersExport, TiersExportView> TiersExportViewInstance = new EntityInstanceProperty<TiersExport, TiersExportView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<TiersExport, TiersExportView, global::System.Guid> IdProperty = new EntityValueProperty<TiersExport, TiersExportView, global::System.Guid>("Id");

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
		public static readonly EntityValueProperty<TiersExport, TiersExportView, global::System.String> NrIdentificationProperty = new EntityValueProperty<TiersExport, TiersExportView, global::System.String>("NrIdentification");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string NrIdentification
		{
			get
			{
				return this.GetValue(NrIdentificationProperty);
			}
			set
			{
				this.SetValue(NrIdentificationProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<TiersExport, TiersExportView, global::System.String> AutreIdentifiantProperty = new EntityValueProperty<TiersExport, TiersExportView, global::System.String>("AutreIdentifiant");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string AutreIdentifiant
		{
			get
			{
				return this.GetValue(AutreIdentifiantProperty);
			}
			set
			{
				this.SetValue(AutreIdentifiantProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<TiersExport, TiersExportView, global::System.String> TypeIdentifiantProperty = new EntityValueProperty<TiersExport, TiersExportView, global::System.String>("TypeIdentifiant");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string TypeIdentifiant
		{
			get
			{
				return this.GetValue(TypeIdentifiantProperty);
			}
			set
			{
				this.SetValue(TypeIdentifiantProperty, value);
			}
		}
	}
}

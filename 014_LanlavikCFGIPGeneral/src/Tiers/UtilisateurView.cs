using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{


	/// <summary>
	/// Représente les données d'un utilisateur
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
	public class UtilisateurView : EntityViewBase<Utilisateur>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<Utilisateur, UtilisateurView> UtilisateurViewInstance = new EntityInstanceProperty<Utilisateur, UtilisateurView>();

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<Utilisateur, UtilisateurView, global::System.Guid> IdProperty = new EntityValueProperty<Utilisateur, UtilisateurView, global::System.Guid>("Id");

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
		public static readonly EntityReferenceProperty<Utilisateur, UtilisateurView, IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationProperty = new EntityReferenceProperty<Utilisateur, UtilisateurView, global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView>("Identification");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public IdentificationUtilisateurView Identification
		{
			get
			{
				return this.GetValue(IdentificationProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, global::System.Guid> RolesProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, global::System.Guid>("Roles");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::System.Collections.Generic.IList<global::System.Guid> Roles
		{
			get
			{
				return this.GetValue(RolesProperty);
			}
			set
			{
				this.SetValue(RolesProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListPrimitiveProperty<Utilisateur, UtilisateurView, global::Lanlavik.CFGIP.Common.Application> ApplicationsProperty = new EntityListPrimitiveProperty<Utilisateur, UtilisateurView, global::Lanlavik.CFGIP.Common.Application>("Applications");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public IList<Application> Applications
		{
			get
			{
				return this.GetValue(ApplicationsProperty);
			}
			set
			{
				this.SetValue(ApplicationsProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEntrepriseProperty = new EntityListProperty<Utilisateur, UtilisateurView, global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView>("RolesEntreprise");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public ListView<RoleEntrepriseView> RolesEntreprise
		{
			get
			{
				return this.GetValue(RolesEntrepriseProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListProperty<Utilisateur, UtilisateurView, RoleEntreprise, RoleEntrepriseView> RolesEtablissementProperty = new EntityListProperty<Utilisateur, UtilisateurView, global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView>("RolesEtablissement");

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public ListView<RoleEntrepriseView> RolesEtablissement
		{
			get
			{
				return this.GetValue(RolesEtablissementProperty);
			}
		}
	}
}

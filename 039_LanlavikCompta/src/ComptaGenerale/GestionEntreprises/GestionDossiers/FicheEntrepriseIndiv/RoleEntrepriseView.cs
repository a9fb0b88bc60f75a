/*
 * Presents a RoleEntreprise entity as a view with two members: EntrepriseTiersId as a single Guid,
 * and Roles as a list of Guids. As in the other views, each property reads and writes through a
 * static descriptor that every instance shares and that is named with nameof on the entity member.
 */
#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	using Lanlavik.CFGIP.General.Parametres.Droits;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;
	using System.Collections.Generic;

	public class RoleEntrepriseView : EntityViewBase<RoleEntreprise>
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<RoleEntreprise, RoleEntrepriseView> RoleEntrepriseViewInstance = new EntityInstanceProperty<RoleEntreprise, RoleEntrepriseView>();
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RoleEntreprise, RoleEntrepriseView, Guid> EntrepriseTiersIdProperty = new EntityValueProperty<RoleEntreprise, RoleEntrepriseView, Guid>(nameof(RoleEntreprise.EntrepriseTiersId));
		/// <summary>
		/// Roles uses EntityListPrimitiveProperty rather than EntityValueProperty, which matches a
		/// list of primitive Guid items rather than a single value or a list of nested entity
		/// views.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<RoleEntreprise, RoleEntrepriseView, Guid> RolesProperty = new EntityListPrimitiveProperty<RoleEntreprise, RoleEntrepriseView, Guid>(nameof(RoleEntreprise.Roles));

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid EntrepriseTiersId
		{
			get
			{
				return this.GetValue<Guid>(EntrepriseTiersIdProperty);
			}
			set
			{
				this.SetValue<Guid>(EntrepriseTiersIdProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<Guid> Roles
		{
			get
			{
				return this.GetValue<IList<Guid>>(RolesProperty);
			}
			// The setter replaces the whole IList<Guid> through SetValue. Adding or removing items
			// on the list returned by the getter does not pass through this setter.
			set
			{
				this.SetValue<IList<Guid>>(RolesProperty, value);
			}
		}
	}
}
#pragma warning restore 1591

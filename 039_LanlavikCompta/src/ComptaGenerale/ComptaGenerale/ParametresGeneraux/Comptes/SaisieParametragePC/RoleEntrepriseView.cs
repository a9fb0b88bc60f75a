namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	using System;
	using System.Collections.Generic;
	using global::Lanlavik.CFGIP.General.Parametres.Droits;
	using global::Lanlavik.Windows.Data;
	using global::Lanlavik.Windows.Data.PropertyDescription;

	public class RoleEntrepriseView : EntityViewBase<RoleEntreprise>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView> RoleEntrepriseViewInstance;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, Guid> EntrepriseTiersIdProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, Guid> RolesProperty;

		static RoleEntrepriseView()
		{
			RoleEntrepriseViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView>();
			EntrepriseTiersIdProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, Guid>("EntrepriseTiersId");
			RolesProperty = new EntityListPrimitiveProperty<global::Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, Guid>("Roles");
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid EntrepriseTiersId
		{
			get
			{
				return base.GetValue<Guid>(EntrepriseTiersIdProperty);
			}
			set
			{
				base.SetValue<Guid>(EntrepriseTiersIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<Guid> Roles
		{
			get
			{
				return base.GetValue<IList<Guid>>(RolesProperty);
			}
			set
			{
				base.SetValue<IList<Guid>>(RolesProperty, value);
			}
		}
	}
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	using System;
	using global::Lanlavik.CFGIP.General.Parametres.Tiers;
	using global::Lanlavik.Windows.Data;
	using global::Lanlavik.Windows.Data.PropertyDescription;

	public class EtablissementSaisieTiersView : EntityViewBase<EtablissementSaisieTiers>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView> EtablissementSaisieTiersViewInstance;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, Guid> IdProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, String> NicProperty;

		static EtablissementSaisieTiersView()
		{
			EtablissementSaisieTiersViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView>();
			IdProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, Guid>("Id");
			NicProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, String>("Nic");
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return base.GetValue<Guid>(IdProperty);
			}
			set
			{
				base.SetValue<Guid>(IdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Nic
		{
			get
			{
				return base.GetValue<String>(NicProperty);
			}
			set
			{
				base.SetValue<String>(NicProperty, value);
			}
		}
	}
}

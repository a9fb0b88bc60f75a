using System;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
///<summary>
/// Classe permettant de représenter la classe [EtablissementSaisieTiers] sous la forme d'un '<see cref="Lanlavik.Windows.Data.EntityViewBase{T}"/>'.
/// </summary>
    public class EtablissementSaisieTiersView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers>
    {
								/// <summary>
		/// Représente la propriété [EtablissementSaisieTiersViewInstance].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView> EtablissementSaisieTiersViewInstance;
		
		/// <summary>
		/// Représente la propriété [Id].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, System.Guid> IdProperty;
		
		/// <summary>
		/// Représente la propriété [Nic].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, System.String> NicProperty;
		
		static EtablissementSaisieTiersView()
		{
			EtablissementSaisieTiersView.EtablissementSaisieTiersViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView>();
			EtablissementSaisieTiersView.IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, System.Guid>("Id");
			EtablissementSaisieTiersView.NicProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView, System.String>("Nic");
		}
		
				/// <summary>
		/// Obtient ou définit la propriété [Id] de la classe [<see cref="EtablissementSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue<System.Guid>(IdProperty);
			}
			set
			{
				SetValue<System.Guid>(IdProperty, value);
			}
		}

		/// <summary>
		/// Obtient ou définit la propriété [Nic] de la classe [<see cref="EtablissementSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public System.String Nic
		{
			get
			{
				return GetValue<System.String>(NicProperty);
			}
			set
			{
				SetValue<System.String>(NicProperty, value);
			}
		}

    }
}

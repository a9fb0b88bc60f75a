using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows;

namespace Lanlavik.CFGIP.Common.MigrationBase.SaisieMigrationDeBases
{
	/// <summary>
	/// Vue de Dossier de migation
	/// </summary>
	public class ParamLookupActionBaseMigrationView : EntityViewBase<ParamLookupActionBaseMigration>
	{
		#region Entity
		/// <summary>
		/// Représente la valeur de la propriété "DomaineEstRenseigne".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? DomaineEstRenseigne
		{
			get
			{
				return GetValue(DomaineEstRenseigneProperty);
			}
			set
			{
				SetValue(DomaineEstRenseigneProperty, value);
			}
		}
		/// <summary>
		/// Représente la valeur de la propriété "DejaConvertie".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? DejaConvertie
		{
			get
			{
				return GetValue(DejaConvertieProperty);
			}
			set
			{
				SetValue(DejaConvertieProperty, value);
			}
		}
		/// <summary>
		/// Représente l'instance de "ParamLookupActionBaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<ParamLookupActionBaseMigration, ParamLookupActionBaseMigrationView> ParamLookupActionBaseMigrationViewInstance = new EntityInstanceProperty<ParamLookupActionBaseMigration, ParamLookupActionBaseMigrationView>();
		/// <summary>
		/// Représente la propriété de vue sur le champ "DomaineEstRenseigne" de "ParamLookupActionBaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ParamLookupActionBaseMigration, ParamLookupActionBaseMigrationView, bool?> DomaineEstRenseigneProperty = new EntityValueProperty<ParamLookupActionBaseMigration, ParamLookupActionBaseMigrationView, bool?>("DomaineEstRenseigne");
		/// <summary>
		/// Représente la propriété de vue sur le champ "DejaConvertie" de "ParamLookupActionBaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ParamLookupActionBaseMigration, ParamLookupActionBaseMigrationView, bool?> DejaConvertieProperty = new EntityValueProperty<ParamLookupActionBaseMigration, ParamLookupActionBaseMigrationView, bool?>("DejaConvertie");
		#endregion
	}
}

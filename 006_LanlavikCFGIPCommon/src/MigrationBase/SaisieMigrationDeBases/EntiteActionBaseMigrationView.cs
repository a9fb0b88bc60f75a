using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.Common.MigrationBase.SaisieMigrationDeBases
{
	/// <summary>
	/// Vue de Dossier de migation
	/// </summary>
	public class EntiteActionBaseMigrationView : EntityViewBase<EntiteActionBaseMigration>
	{ 
        		/// <summary>
		/// Représente la valeur de la propriété "Libelle".
		/// </summary>
		[DependOn("Id")]
		public string Libelle
		{
			get
			{
				return ApplicationResources.Instance.GetString(EnumHelper.GetResourceId<ActionBaseMigration>(Id));
			}
		}
		#region Entity
		/// <summary>
		/// Représente la valeur de la propriété "Id".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public ActionBaseMigration Id 
        {
		    get 
            {
                return GetValue(IdProperty);
            }
		    set 
            {
                SetValue(IdProperty, value);
            }
		}
		/// <summary>
		/// Représente l'instance de "EntiteActionBaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<EntiteActionBaseMigration, EntiteActionBaseMigrationView> EntiteActionBaseMigrationViewInstance = new EntityInstanceProperty<EntiteActionBaseMigration, EntiteActionBaseMigrationView>();
		/// <summary>
		/// Représente la propriété de vue sur le champ "Id" de "EntiteActionBaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<EntiteActionBaseMigration, EntiteActionBaseMigrationView, ActionBaseMigration> IdProperty = new EntityValueProperty<EntiteActionBaseMigration, EntiteActionBaseMigrationView, ActionBaseMigration>("Id");
		#endregion
	}
}

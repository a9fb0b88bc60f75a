using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
	/// <summary>
	/// Automatically generated class which is in charge of all the operations relating to the handling of the given entity view,
	/// and of the way to access to all information about the type CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales.
	/// </summary>
	public class EntrepriseDescriptionInfosSocialesView : EntityViewBase<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales>
	{
		#region Fields storing all entity view properties

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView> EntrepriseDescriptionInfosSocialesViewInstance;

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView, bool?> EstTenuSurIsapayeProperty;

		#endregion

		#region Static constructor

		static EntrepriseDescriptionInfosSocialesView()
		{
			EntrepriseDescriptionInfosSocialesViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView>();

			EstTenuSurIsapayeProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView, bool?>("EstTenuSurIsapaye");
		}

		#endregion

		#region Accessors

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstTenuSurIsapaye
		{
			get
			{
				return GetValue<bool?>(EstTenuSurIsapayeProperty);
			}
			set
			{
				SetValue<bool?>(EstTenuSurIsapayeProperty, value);
			}
		}

		#endregion
	}
}

using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;




namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ChoixRoleTiers
{
	public class ChoixRoleTiersUIView : EntityViewBase<ChoixRoleTiersUI>
	{
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ChoixRoleTiersUI, ChoixRoleTiersUIView> ChoixRoleTiersUIViewInstance = new EntityInstanceProperty<ChoixRoleTiersUI, ChoixRoleTiersUIView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ChoixRoleTiersUI, ChoixRoleTiersUIView, EnumRoleTiers> RoleTiersProperty = new EntityValueProperty<ChoixRoleTiersUI, ChoixRoleTiersUIView, EnumRoleTiers>("RoleTiers");

		static ChoixRoleTiersUIView()
		{
			ChoixRoleTiersUIViewInstance.SetDefaultValues += OnChoixRoleTiersUIViewInstanceSetDefaultValues;
		}

		private static void OnChoixRoleTiersUIViewInstanceSetDefaultValues( object sender, EntityInstancePropertySetDefaultValuesEventArgs<ChoixRoleTiersUI, ChoixRoleTiersUIView> e )
		{
			e.NewEntity.RoleTiers = EnumRoleTiers.Client;
			e.IsRecordable = true;
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumRoleTiers RoleTiers
		{
			get { return GetValue<EnumRoleTiers>(RoleTiersProperty); }
			set { SetValue<EnumRoleTiers>(RoleTiersProperty, value); }
		}
	}
}

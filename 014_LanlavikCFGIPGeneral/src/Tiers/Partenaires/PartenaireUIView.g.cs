using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
	public partial class PartenaireUIView : global::Lanlavik.Windows.Data.EntityViewBase<PartenaireUI>
	{
		static PartenaireUIView()
		{
			PartenaireUIViewInstance.SetDefaultValues += PartenaireUIViewInstance_SetDefaultValues;
		}
		private static void PartenaireUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<PartenaireUI, PartenaireUIView> e)
		{
			e.NewEntity.ListeClientRattache = new List<ClientConcernePartenaire>();
			e.NewEntity.Partenaire = new PartenaireCFGIP();
		}

		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PartenaireUI, PartenaireUIView> PartenaireUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PartenaireUI, PartenaireUIView>();
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<PartenaireUI, PartenaireUIView, PartenaireCFGIP, PartenaireCFGIPView> PartenaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<PartenaireUI, PartenaireUIView, PartenaireCFGIP, PartenaireCFGIPView>("Partenaire");
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<PartenaireUI, PartenaireUIView, ClientConcernePartenaire, ClientConcernePartenaireView> ListeClientRattacheProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<PartenaireUI, PartenaireUIView, ClientConcernePartenaire, ClientConcernePartenaireView>("ListeClientRattache");
		public PartenaireCFGIPView Partenaire
		{
			get
			{
				return this.GetValue(PartenaireProperty);
			}
		}

		public Lanlavik.Windows.Data.ListView<ClientConcernePartenaireView> ListeClientRattache
		{
			get
			{
				return this.GetValue(ListeClientRattacheProperty);
			}
		}
	}
}

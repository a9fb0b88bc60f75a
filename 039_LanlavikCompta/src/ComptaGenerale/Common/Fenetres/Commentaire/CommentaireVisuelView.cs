using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres.Commentaire
{
	/// <summary>
	/// CommentaireVisuelView view class
	/// </summary>
	public class CommentaireVisuelView : global::Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel>
	{
		#region Public Properties

		#region Wrappers for every property of object.
		/// <summary>
		/// Gets or sets the Commentaire property.
		/// </summary>
		public string Commentaire
		{
			// Reads and writes the entity's Commentaire field through CommentaireProperty.
			get { return GetValue(CommentaireProperty); }
			set { SetValue(CommentaireProperty, value); }
		}
		#endregion
		
		#region View wrappers for design-time declared properties.
		
		/// <summary>
		/// Gets or sets the IHMReadOnly property.
		/// </summary>
		public RightType IHMReadOnly
		{
			// IHMReadOnly is a view-level property described by ViewValueProperty, so it is held
			// by the view and is not mapped onto the CommentaireVisuel entity.
			get { return GetValue(IHMReadOnlyProperty); }
			set { SetValue(IHMReadOnlyProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the IHMTitle property.
		/// </summary>
		public string IHMTitle
		{
			// IHMTitle is also view-only, so setting it changes nothing on the entity.
			get { return GetValue(IHMTitleProperty); }
			set { SetValue(IHMTitleProperty, value); }
		}
		#endregion
		
		#endregion
		#region Static view property descriptions and wrappers

		//Wrappers for design-time view properties.
		/// <summary>IHMReadOnly property description</summary>
		public static readonly ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView, RightType> IHMReadOnlyProperty = new ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView, RightType>("IHMReadOnly");

		/// <summary>IHMTitle property description</summary>
		public static readonly ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView, string> IHMTitleProperty = new ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView, string>("IHMTitle");


		/// <summary>
		/// Datasource property description of CommentaireVisuelView class.
		/// </summary>
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView> CommentaireVisuelViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView>();

		//Wrappers for object's properties.
		/// <summary>Commentaire property description</summary>
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView, string> CommentaireProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.CommentaireVisuel, CommentaireVisuelView, string>("Commentaire");


		#endregion
	}

}

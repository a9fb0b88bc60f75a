/*
 * Wraps a SaisieTableauVisuel entity for display and exposes its Libelle as a view property. Reads
 * and writes go through the static LibelleProperty description instead of a field of the class.
 * The static SaisieTableauVisuelViewInstance describes the entity instance that the view sits on.
 */
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres.SaisieTableau
{
	/// <summary>
	/// SaisieTableauVisuelView view class
	/// </summary>
	public class SaisieTableauVisuelView : global::Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.SaisieTableauVisuel>
	{
		#region Public Properties

		#region Wrappers for every property of object.
		/// <summary>
		/// Gets or sets the Libelle property.
		/// </summary>
		public string Libelle
		{
			// The value is read through LibelleProperty, which is bound to the entity member by
			// the string "Libelle", so renaming that member also means changing this string.
			get { return GetValue(LibelleProperty); }
			// Writes go through SetValue with the same description, because this class declares no
			// backing field for the text.
			set { SetValue(LibelleProperty, value); }
		}
		#endregion
		
		#endregion
		#region Static view property descriptions and wrappers

		/// <summary>
		/// Datasource property description of SaisieTableauVisuelView class.
		/// </summary>
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.SaisieTableauVisuel, SaisieTableauVisuelView> SaisieTableauVisuelViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.SaisieTableauVisuel, SaisieTableauVisuelView>();

		//Wrappers for object's properties.
		/// <summary>Libelle property description</summary>
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.SaisieTableauVisuel, SaisieTableauVisuelView, string> LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel.SaisieTableauVisuel, SaisieTableauVisuelView, string>("Libelle");


		#endregion
	}

}

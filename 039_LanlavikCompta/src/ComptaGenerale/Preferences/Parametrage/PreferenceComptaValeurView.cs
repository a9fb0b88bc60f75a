/*
 * Exposes a PreferenceComptaValeur entity to the UI with the same ValeurAffichee and Valeur pair
 * as the mandatory-value view, but without a ValeurObligatoire flag. Valeur is an
 * EntityValueProperty tied to the entity member "Valeur", while ValeurAffichee is a
 * ViewValueProperty that names no entity member. Both CLR properties only forward to GetValue or
 * SetValue.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage
{
	/// <summary>
	/// Class PrefValeurView.
	/// </summary>
	public class PreferenceComptaValeurView : EntityViewBase<PreferenceComptaValeur>, IPreferenceComptaValeurView
	{
		#region Properties

		public static readonly ViewValueProperty<PreferenceComptaValeurView, object> ValeurAfficheeProperty = new ViewValueProperty<PreferenceComptaValeurView, object>("ValeurAffichee");
		/// <summary>
		/// Gets or sets the value to display.
		/// </summary>
		public object ValeurAffichee
		{
			get { return GetValue(ValeurAfficheeProperty); }
			set { SetValue(ValeurAfficheeProperty, value); }
		}

		/// <summary>
		/// Instance descriptor pairing the entity type with this view type.
		/// </summary>
		public static readonly EntityInstanceProperty<PreferenceComptaValeur, PreferenceComptaValeurView> PreferenceComptaValeurViewInstance = new EntityInstanceProperty<PreferenceComptaValeur, PreferenceComptaValeurView>();

		public static readonly EntityValueProperty<PreferenceComptaValeur, PreferenceComptaValeurView, object> ValeurProperty = new EntityValueProperty<PreferenceComptaValeur, PreferenceComptaValeurView, object>("Valeur");

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public object Valeur 
		{
			get { return GetValue(ValeurProperty); }
			set { SetValue(ValeurProperty, value); }
		}

		#endregion
	}
}

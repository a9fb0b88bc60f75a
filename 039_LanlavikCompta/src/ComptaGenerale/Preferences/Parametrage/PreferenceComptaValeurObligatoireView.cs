/*
 * Exposes a PreferenceComptaValeurObligatoire entity to the UI through three static property
 * descriptors. Valeur and ValeurObligatoire are declared as EntityValueProperty with an entity
 * member name, while ValeurAffichee is a ViewValueProperty that names no entity member. Each CLR
 * property only forwards to GetValue or SetValue with its own descriptor.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage
{
	/// <summary>
	/// Class PreferenceComptaValeurObligatoireView.
	/// </summary>
	public class PreferenceComptaValeurObligatoireView : EntityViewBase<PreferenceComptaValeurObligatoire>, IPreferenceComptaValeurView
	{
		#region Properties

		/// <summary>
		/// Unlike Valeur, this descriptor is declared on the view type alone, with no entity type
		/// argument.
		/// </summary>
		public static readonly ViewValueProperty<PreferenceComptaValeurObligatoireView, object> ValeurAfficheeProperty = new ViewValueProperty<PreferenceComptaValeurObligatoireView, object>("ValeurAffichee");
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
		public static readonly EntityInstanceProperty<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView> PreferenceComptaValeurObligatoireViewInstance = new EntityInstanceProperty<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView>();

		public static readonly EntityValueProperty<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView, object> ValeurProperty = new EntityValueProperty<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView, object>("Valeur");

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public object Valeur 
		{
			get { return GetValue(ValeurProperty); }
			set { SetValue(ValeurProperty, value); }
		}

        /// <summary>
        /// Typed as bool, so reads come back as bool rather than object as with Valeur.
        /// </summary>
        public static readonly EntityValueProperty<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView, bool> ValeurObligatoireProperty = new EntityValueProperty<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView, bool>("ValeurObligatoire");

        public bool ValeurObligatoire
        {
            get { return GetValue(ValeurObligatoireProperty); }
            set { SetValue(ValeurObligatoireProperty, value); }
        }
		#endregion
	}
}

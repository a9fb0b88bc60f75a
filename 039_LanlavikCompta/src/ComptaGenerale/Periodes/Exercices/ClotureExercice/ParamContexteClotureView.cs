/*
 * Extends the view over a ParamContexteCloture entity with eight view-only flags that record which
 * closing options can currently be selected. ReinitialiserSelection sets all of them to fixed
 * defaults, except the immobilisations flag, which it derives from the general preferences. Those
 * preferences are loaded on first use for the dossier of the default UI context and kept in a
 * field, so later calls reuse them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExercice
{
	#region Using Directives


	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
	using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.Data;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	#endregion // Using Directives

	public partial class ParamContexteClotureView : EntityViewBase<ParamContexteCloture>
	{
		#region Champs

		/// <summary>
		/// These flags are declared with ViewValueProperty instead of EntityValueProperty, so they
		/// belong to the view alone and are not backed by a ParamContexteCloture field; they are
		/// still read and written through GetValue and SetValue.
		/// </summary>
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableClotureProvisoireProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableClotureProvisoire", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableClotureExerciceProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableClotureExercice", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableEstCreationNouvelExerciceProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableEstCreationNouvelExercice", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableClotureImmosProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableClotureImmos", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableClotureEmpruntsProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableClotureEmprunts", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableClotureStocksProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableClotureStocks", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableArreteMensuelProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableArreteMensuel", ViewPropertyOptions.None);
		public static readonly ViewValueProperty<ParamContexteClotureView, bool> EstSelectionnableValidationDefinitiveProperty = new ViewValueProperty<ParamContexteClotureView, bool>("EstSelectionnableValidationDefinitive", ViewPropertyOptions.None);
		/// <summary>
		/// Stays null until PreferencesGenerale loads successfully; a failed load leaves it null,
		/// so the next access tries the load again.
		/// </summary>
		private CO_PrefGenerale _prefsGenerale;

		#endregion // Champs
		#region Propriétés

		public bool EstSelectionnableClotureProvisoire
		{
			get { return GetValue(EstSelectionnableClotureProvisoireProperty); }
			set { SetValue(EstSelectionnableClotureProvisoireProperty, value); }
		}

		public bool EstSelectionnableClotureExercice
		{
			get { return GetValue(EstSelectionnableClotureExerciceProperty); }
			set { SetValue(EstSelectionnableClotureExerciceProperty, value); }
		}

		public bool EstSelectionnableEstCreationNouvelExercice
		{
			get { return GetValue(EstSelectionnableEstCreationNouvelExerciceProperty); }
			set { SetValue(EstSelectionnableEstCreationNouvelExerciceProperty, value); }
		}

		public bool EstSelectionnableClotureImmos
		{
			get { return GetValue(EstSelectionnableClotureImmosProperty); }
			set { SetValue(EstSelectionnableClotureImmosProperty, value); }
		}

		public bool EstSelectionnableClotureEmprunts
		{
			get { return GetValue(EstSelectionnableClotureEmpruntsProperty); }
			set { SetValue(EstSelectionnableClotureEmpruntsProperty, value); }
		}

		public bool EstSelectionnableClotureStocks
		{
			get { return GetValue(EstSelectionnableClotureStocksProperty); }
			set { SetValue(EstSelectionnableClotureStocksProperty, value); }
		}

		public bool EstSelectionnableArreteMensuel
		{
			get { return GetValue(EstSelectionnableArreteMensuelProperty); }
			set { SetValue(EstSelectionnableArreteMensuelProperty, value); }
		}

		public bool EstSelectionnableValidationDefinitive
		{
			get { return GetValue(EstSelectionnableValidationDefinitiveProperty); }
			set { SetValue(EstSelectionnableValidationDefinitiveProperty, value); }
		}
		#endregion // Propriétés

		#region Méthodes Publiques

		/// <summary>
		/// Makes every option selectable except emprunts, which is always turned off here, and
		/// immos, which depends on the preferences. Because it reads PreferencesGenerale, the first
		/// call can trigger the preferences load.
		/// </summary>
		public void ReinitialiserSelection()
		{
			this.EstSelectionnableArreteMensuel = true;
			this.EstSelectionnableClotureEmprunts = false;
			this.EstSelectionnableClotureExercice = true;
			// Inverted on purpose: when EstActivable returns true for the current preferences, the
			// immos option becomes unselectable, and when it returns false, the option stays
			// selectable.
			this.EstSelectionnableClotureImmos = !ModuleAccesImmobilisationsVersWebRules.EstActivable(this.PreferencesGenerale);
			this.EstSelectionnableClotureProvisoire = true;
			this.EstSelectionnableClotureStocks = true;
			this.EstSelectionnableEstCreationNouvelExercice = true;
			this.EstSelectionnableValidationDefinitive = true;
		}
		#endregion // Méthodes Publiques
		#region Méthodes Privées
		/// <summary>
		/// Lazy getter: it loads the preferences only while the cached field is null, and returns
		/// whatever is cached, which may still be null.
		/// </summary>
		private CO_PrefGenerale PreferencesGenerale
		{
			get
			{
				if (this._prefsGenerale == null)
				{
					// The dossier comes from EntreeComptaUIContext.DefaultContext, not from this
					// view's DossierId property, so the preferences follow the current UI context
					// even if the entity points to another dossier.
					BusinessResult<CO_PrefGenerale> ret = new ObjectContext(null).InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
					// The value is cached only when CheckBusinessResult accepts the result;
					// otherwise the getter returns null this time and retries on the next access.
					if (this.CheckBusinessResult(ret))
					{
						this._prefsGenerale = ret.Value;
					}
				}
				return this._prefsGenerale;
			}
		}
		#endregion // Méthodes Privées
	}
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences {
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Lookups.LookupKinds;

	/// <summary>
	/// Logique d'interaction pour PrefEdiForm.xaml
	/// </summary>
	public partial class PrefEdiForm {
		/// <summary>
		/// Initialise le module
		/// </summary>
		private void InitializeModule() {
			// The module is created before the handlers are attached in the constructor, since
			// both handlers dereference Module.
			this.InternalModule = UIModuleFactory.CreateModule<PrefEdiModule>();
		}

		/// <summary>
		/// Gets or sets module
		/// </summary>
		public PrefEdiModule Module {
			get {
				// A direct cast, so an InternalModule of another type throws here instead of
				// yielding null.
				return (PrefEdiModule)this.InternalModule;
			}

			set {
				this.InternalModule = value;
			}
		}

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public PrefEdiForm() {
			this.InitializeComponent();
			this.InitializeModule();
			// Both events are forwarded to the module; PrepareParamChanged comes before the rubric
			// appears, ParamChanged when it appears.
			this.PrepareParamChanged += this.SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
			this.ParamChanged += this.SaisiePrefTransfertsPosteServeurForm_ParamChanged;
		}

		/// <summary>
		/// Evenement de chargement avant apparition de la rubrique.
		/// </summary>
		private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e) {
			this.Module.PrepareRubriqueChanged(sender, e);
		}

		/// <summary>
		/// Evenement de chargement lors l'apparition d'une rubrique.
		/// </summary>
		private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e) {
			// Layout is refreshed before the module reacts, so the module works on an up-to-date
			// visual tree.
			this.UpdateLayout();
			this.Module.RubriqueChanged(sender, e);
		}

		#endregion
	}
}

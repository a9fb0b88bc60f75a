namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences {
	using System.Windows;
	using System.Windows.Controls;

	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;

	/// <summary>
	/// Logique d'interaction pour TVAPrefForm.xaml
	/// </summary>
	public partial class TVAPrefForm {
		/// <summary>
		/// Constructeur
		/// </summary>
		public TVAPrefForm() {
			this.InitializeComponent();
			this.InitializeModule();
			// Same wiring as the EDI form: the module is built first, then both rubric events are
			// forwarded to it.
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
			// Layout is refreshed before the module handles the rubric it is about to show.
			this.UpdateLayout();
			this.Module.RubriqueChanged(sender, e);
		}

		/// <summary>
		/// Initialise le module
		/// </summary>
		private void InitializeModule() {
			this.InternalModule = UIModuleFactory.CreateModule<TVAPrefModule>();
		}

		/// <summary>
		/// Gets or sets module
		/// </summary>
		public TVAPrefModule Module {
			get {
				// Unlike the EDI form this uses "as", so a module of another type gives null and
				// the event handlers would then throw.
				return this.InternalModule as TVAPrefModule;
			}

			set {
				this.InternalModule = value;
			}
		}
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// Logique d'interaction pour SaisieFormeForm.xaml
	/// </summary>
	public partial class SaisieFormeForm : Lanlavik.Progiciel.Windows.UIForm
	{
		/// <summary>
		/// Retourne le module utilisé
		/// </summary>
		public SaisieFormeModule Module
		{
			// Valid only after AfficherModale has assigned InternalModule.
			get { return (SaisieFormeModule)this.InternalModule; }
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		public SaisieFormeForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Affiche la fenêtre modale en la paramétrant avec les informations passées en graphe Entité pour la MAJ
		/// </summary>
		/// <param name="param">Paramètres sous forme d'UIEntité</param>
		public Forme AfficherModale(ParamSaisieFormeUI param)
		{
			// Without a parameter or a parent module no module is created and the dialog is never
			// shown, so the caller gets null instead of an exception.
			if (param.IsNotNull() && param.ParentModule.IsNotNull())
			{
				this.InternalModule = param.ParentModule.InstanceFor<SaisieFormeModule>(SaisieFormeModule.Description);
				this.Module.Initialise(param);
				// Null is returned on cancel, or when the module holds no current item, so callers
				// must treat null as "nothing to save".
				if (this.ShowDialog() == Lanlavik.Windows.DialogResult.OK
					&& this.Module != null
					&& this.Module.CurrentItem != null)
				{
					return this.Module.CurrentItem.Entity;
				}
			}
			return null;
		}
	}
}

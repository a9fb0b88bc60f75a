using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Fenêtre du choix du mode d'ajout d'une feuille de travail au dossier de contrôle (création ou recherche).
	/// </summary>
	public partial class SelectionModeAjoutFeuilTrvDossierForm : UIForm
	{
		private void InitializeModule()
		{
			Module = new SelectionModeAjoutFeuilTrvDossierModule();
		}

		public SelectionModeAjoutFeuilTrvDossierModule Module
		{
			get
			{
				return (SelectionModeAjoutFeuilTrvDossierModule)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}

		public SelectionModeAjoutFeuilTrvDossierForm()
		{
			InitializeComponent();
			InitializeModule();
		}

		/// <summary>
		/// Ouvre la fenêtre en modal ; le mode choisi est rendu quelle que soit la réponse.
		/// </summary>
		public DialogResult OuvrirModale(out ModeAjoutFeuilTrv modeAjout)
		{
			Module.Initialiser();
			// Le bouton du mode par défaut de la vue est coché à l'ouverture.
			xModeCreation.IsChecked = Module.CurrentItem.ModeAjoutFeuilTrv == ModeAjoutFeuilTrv.Creation;
			xModeRecherche.IsChecked = Module.CurrentItem.ModeAjoutFeuilTrv == ModeAjoutFeuilTrv.Recherche;
			DialogResult result = ShowDialog();
			modeAjout = Module.CurrentItem.ModeAjoutFeuilTrv;
			return result;
		}

		private void xModeCreation_Checked(object sender, RoutedEventArgs e)
		{
			if (Module != null && Module.CurrentItem != null)
			{
				Module.ChoisirCreation();
			}
		}

		private void xModeRecherche_Checked(object sender, RoutedEventArgs e)
		{
			if (Module != null && Module.CurrentItem != null)
			{
				Module.ChoisirRecherche();
			}
		}
	}
}

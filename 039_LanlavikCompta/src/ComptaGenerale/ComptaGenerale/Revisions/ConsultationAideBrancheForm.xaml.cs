using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Fenêtre de consultation de l'aide d'une branche du dossier de contrôle, ouverte en modal ou à côté du
	/// dossier de contrôle, qui la rafraîchit à chaque changement de branche.
	/// </summary>
	public partial class ConsultationAideBrancheForm : UIForm
	{
		private void InitializeModule()
		{
			Module = new ConsultationAideBrancheModule();
		}

		public ConsultationAideBrancheModule Module
		{
			get
			{
				return (ConsultationAideBrancheModule)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}

		public ConsultationAideBrancheForm()
		{
			InitializeComponent();
			InitializeModule();
		}

		/// <summary>
		/// Affiche l'aide de la branche en modal.
		/// </summary>
		public DialogResult OuvrirModale(ConsultationAideBrancheUI branche)
		{
			Afficher(branche);
			return ShowDialog();
		}

		/// <summary>
		/// Affiche l'aide de la branche sans bloquer l'appelant.
		/// </summary>
		public void OuvrirNonModale(ConsultationAideBrancheUI branche)
		{
			Afficher(branche);
			Show();
		}

		/// <summary>
		/// Affiche dans la fenêtre déjà ouverte l'aide d'une autre branche.
		/// </summary>
		public void RafraichirNonModale(ConsultationAideBrancheUI branche)
		{
			Afficher(branche);
		}

		/// <summary>
		/// Ferme la fenêtre ouverte sans bloquer l'appelant.
		/// </summary>
		public void Fermer()
		{
			Close();
		}

		/// <summary>
		/// Charge la branche dans le module.
		/// </summary>
		private void Afficher(ConsultationAideBrancheUI branche)
		{
			Module.Initialiser(branche);
		}
	}
}

using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Fenêtre de création et de modification d'une question hors programme de travail du dossier de contrôle.
	/// </summary>
	public partial class GestionQuestionHorsProgTrvForm : UIForm
	{
		private void InitializeModule()
		{
			Module = new GestionQuestionHorsProgTrvModule();
		}

		public GestionQuestionHorsProgTrvModule Module
		{
			get
			{
				return (GestionQuestionHorsProgTrvModule)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}

		public GestionQuestionHorsProgTrvForm()
		{
			InitializeComponent();
			InitializeModule();
			DialogButtonClick += GestionQuestionHorsProgTrvForm_DialogButtonClick;
		}

		/// <summary>
		/// Ouvre la fenêtre en modal pour créer la question donnée.
		/// </summary>
		public DialogResult OuvrirModaleCreationQuestion(BrancheSpecifiqueDossierUI question)
		{
			Module.InitialiserContexte(question, true);
			return ShowDialog();
		}

		/// <summary>
		/// Ouvre la fenêtre en modal pour modifier la question donnée ; les informations enregistrées sont rendues
		/// quand la fenêtre est validée (null sinon).
		/// </summary>
		public DialogResult OuvrirModaleModificationQuestion(BrancheSpecifiqueDossierUI question, out InfosCommunesQuestionEtDossierControle infosCommunes)
		{
			Module.InitialiserContexte(question, false);
			DialogResult result = ShowDialog();
			infosCommunes = Module.InfosCommunes;
			return result;
		}

		/// <summary>
		/// Le bouton OK enregistre la question ; la fenêtre reste ouverte si l'enregistrement échoue.
		/// </summary>
		private void GestionQuestionHorsProgTrvForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			if (e.Action == DialogHostFlags.OK && !Module.Manager.SaveExecutedDefault(Module))
			{
				e.DialogResult = DialogResult.None;
			}
		}
	}
}

/*
 * Hosts a GestionFeuilTrvDossierModule as its module and opens it modally for adding or modifying
 * a work sheet. Each open seeds the module with the sheet before showing the dialog.
 */
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	public partial class GestionFeuilTrvDossierForm : UIForm
	{
		private void InitializeModule()
		{
			Module = new GestionFeuilTrvDossierModule();
		}

		public GestionFeuilTrvDossierModule Module
		{
			get
			{
				return (GestionFeuilTrvDossierModule)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}

		public GestionFeuilTrvDossierForm()
		{
			InitializeComponent();
			InitializeModule();
		}

		public DialogResult OuvrirModalAjout(ProgTrvPerioBranche feuilTrv)
		{
			Module.InitialiserContexte(feuilTrv);
			return ShowDialog();
		}

		public DialogResult OuvrirModalModification(ProgTrvPerioBranche feuilTrv, out InfosCommunesFeuilTrvEtDossierControle infosCommunes)
		{
			Module.InitialiserContexte(feuilTrv);
			DialogResult result = ShowDialog();
			// The module's InfosCommunes is read only after ShowDialog returns, so the caller gets
			// what the user left in the dialog, whatever its result.
			infosCommunes = Module.InfosCommunes;
			return result;
		}
	}
}

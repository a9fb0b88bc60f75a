/*
 * A form whose questionnaire hyperlink opens the address held in _cheminSiteQuestionnaire through
 * the system shell.
 */
using System.Diagnostics;
using System.Windows.Navigation;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Peremption;
using Lanlavik.Progiciel.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.Common.Peremption
{
	public partial class VersionPerimeeForm : UIForm
	{
		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		public VersionPerimeeForm()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Méthodes
		private void HyperLinkQuestionnaire_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			// UseShellExecute lets the shell pick the default handler for the address, and marking
			// the event handled stops other handlers from processing the navigation.
			System.Diagnostics.Process.Start(new ProcessStartInfo(_cheminSiteQuestionnaire) { UseShellExecute = true });
			e.Handled = true;
		}
		#endregion

		#region Constantes
		/// <summary>
		/// Chemin du site du questionnaire.
		/// </summary>
		private readonly string _cheminSiteQuestionnaire = @"https://forms.office.com/Pages/ResponsePage.aspx?id=FORM_ID_PLACEHOLDER";
		#endregion
	}
}

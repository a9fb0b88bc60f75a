/*
 * Confirmation dialog that deletes the dossier's unused accounts through CompteServiceManager when
 * the user clicks OK, and stops the dialog from ending with OK if that deletion fails.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	using System;
	using Lanlavik.Compta.Common;
	using Lanlavik.Data;
	using Lanlavik.Progiciel.Windows;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Host;
	using Lanlavik.Windows.Data;

	/// <summary>
	/// Logique d'interaction pour SuppressionComptesNonUtilisesForm.xaml
	/// </summary>
	public partial class SuppressionComptesNonUtilisesForm : UIForm
	{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		public SuppressionComptesNonUtilisesForm()
		{
			InitializeComponent();

            this.DialogButtonClick += new DialogHostButtonClickEventHandler(SuppressionComptesNonUtilisesForm_DialogButtonClick);

            this.DefaultDialogHostButton = (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.SaaS) ? DialogHostButton.OKCancel : DialogHostButton.OKCancel;
		}
		#endregion

		#region Méthodes
		private void SuppressionComptesNonUtilisesForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			BusinessResult resultat = new BusinessResult();

			// Any other action closes the form without calling the service.
			if (e.Action == DialogHostFlags.OK)
			{
				Wait.ShowWaitStatus();
				// The dossier id comes from the default accounting context, and the deletion runs
				// only after the user confirms with OK.
				resultat = CompteServiceManager.SupprimerComptesNonUtilises(null, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, null, true, true);
				if (!resultat.IsSuccess)
				{
					// Setting Cancel keeps the dialog from ending with OK, and the violations from
					// the result are then shown to the user.
					e.DialogResult = DialogResult.Cancel;
					UIBusinessResultHelper.ShowViolations(resultat, false);
				}
			}

			else
			{
				this.Close();
			}
		}
		#endregion
	}
}

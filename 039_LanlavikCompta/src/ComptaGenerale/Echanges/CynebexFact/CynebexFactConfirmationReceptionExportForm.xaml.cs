using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Logique d'interaction pour CynebexFactConfirmationReceptionExportForm.xaml
    /// </summary>
    public partial class CynebexFactConfirmationReceptionExportForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public CynebexFactConfirmationReceptionExportForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Affiche le formulaire de confirmation de réception on retourne un success si utilisateur accepte
        /// </summary>
        /// <param name="export">Informations de l'export à proposer</param>
        /// <returns>Succès si utilisateur confirme la réception du message</returns>
        public BusinessResult ConfirmerIntegrationExport(DescriptionExportCynebexFact export)
        {
            // With no error added the result stands as a success, which the caller reads as
            // confirmation of receipt.
            var resultat = new BusinessResult();

            // The text blocks must be filled before ShowDialog, since that call blocks until the
            // user answers and the fields are never refreshed afterwards.
            InitialiserAffichageConfirmation(export);

            // Any result other than Yes, including closing the dialog without choosing, counts as
            // a refusal, so the caller gets an error and receives nothing.
            if (ShowDialog() != DialogResult.Yes)
            {
                resultat.AddError(BusinessErrorKinds.Empty, "ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationReceptionExportForm.MsgErreurAnnulationUtilisateur");
            }

            return resultat;
        }

        #endregion

        #region Méthodes privées
        /// <summary>
        /// Initialise l'affichage de confirmation
        /// </summary>
        /// <param name="export">Information sur l'export à recevoir</param>
        private void InitialiserAffichageConfirmation(DescriptionExportCynebexFact export)
        {
            // Dates are formatted with an explicit day/month/year pattern, so the display does not
            // follow the user's culture settings.
            x_periodeRecherche.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationReceptionExportForm.DatesPeriodeRecherche", export.DateDebut.ToString("dd/MM/yyyy"), export.DateFin.ToString("dd/MM/yyyy"));
            // The count is passed as text, so any formatting of the number is left to the resource
            // string.
            x_nbEcritures.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationReceptionExportForm.NbEcritureAReceptionner", export.NombreEcrituresARecevoir.ToString());
            x_datePremiereOperation.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationReceptionExportForm.DatePremiereOperation", export.DatePremiereOperation.ToString("dd/MM/yyyy"));
            x_dateDerniereOperation.Text = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationReceptionExportForm.DateDerniereOperation", export.DateDerniereOperation.ToString("dd/MM/yyyy"));
        }

        #endregion
    }
}

/*
 * Feedback dialog whose title comes from resources, shown modally with a Cancel button by
 * ShowVotreAvisNousInteresseForm. Its mail button makes the dialog return Yes, the only result for
 * which the transfer module's AfficherMessageEnvoiMail opens the mail window.
 */
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
using Lanlavik.Data.Messaging;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
    /// <summary>
    /// Logique d'interaction pour VotreAvisNousInteresseForm.xaml
    /// </summary>
    public partial class VotreAvisNousInteresseForm : Progiciel.Windows.UIForm
    {
        #region Constructeur

        public VotreAvisNousInteresseForm()
        {
            InitializeComponent();
            Title = ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.VotreAvisNousInteresseForm.Titre");
        }
        #endregion Constructeur

        public DialogResult ShowVotreAvisNousInteresseForm()
        {
            DialogResult dialogResult = ShowDialog(DialogHostButton.Cancel);
            return dialogResult; 
        }
        
        /// <summary>
        /// Closes the current form and marks its result as Yes, which
        /// ShowVotreAvisNousInteresseForm then returns.
        /// </summary>
        private void Mail_Click(object sender, RoutedEventArgs e)
        {
            UIManager.Instance.CurrentForm.Close();
            UIManager.Instance.CurrentForm.DialogResult = DialogResult.Yes;
        }
    }
}

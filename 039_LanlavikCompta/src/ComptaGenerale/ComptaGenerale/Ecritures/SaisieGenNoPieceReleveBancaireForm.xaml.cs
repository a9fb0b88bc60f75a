/*
 * A modal dialog that asks for a piece number. AfficherModale fills the text box with the value it
 * is given, shows the form, and returns the edited text, or null when the dialog ends with Cancel.
 * The Closing handler keeps the form open until NumeroPiece confirms that the text can be
 * auto-incremented, and shows a message when it cannot. Two flags let the handler skip that check:
 * EstAnnuleeDemande, which the dialog button handler sets on every click, and _testUiFormProxy,
 * which the proxy test method sets.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Compta.Common;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Lookups;
    using System;
    using System.ComponentModel;
    using System.Windows;

    public partial class SaisieGenNoPieceReleveBancaireForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Stays false unless UIFormProxyOpenerTest runs; once it is true, every close skips the
        /// piece number check.
        /// </summary>
        bool _testUiFormProxy = false;

        public bool EstAnnuleeDemande { get; set; }

        public SaisieGenNoPieceReleveBancaireForm()
        {
            InitializeComponent();
            this.DialogButtonClick += new DialogHostButtonClickEventHandler(SaisieGenNoPieceReleveBancaireForm_DialogButtonClick);
        }
        private void SaisieGenNoPieceReleveBancaireForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Any action other than Cancel resets the flag, so a Cancel followed by another button
            // is still validated.
            if (e.Action.Equals(DialogHostFlags.Cancel))
            {
                this.EstAnnuleeDemande = true;
            }
            else
            {
                this.EstAnnuleeDemande = false;
            }
        }

        public string AfficherModale(string valeurJournal)
        {
            this.x_NumeroPiece.Text = valeurJournal;

            if (this.ShowDialog().Equals(DialogResult.Cancel))
            {
                return null;
            }

            return this.x_NumeroPiece.Text;

        }

        private void UIForm_Closing(object sender, CancelEventArgs e)
        {
                if (EstAnnuleeDemande || _testUiFormProxy)
                {
                    e.Cancel = false;
                    return;
                }

                if (!new NumeroPiece(x_NumeroPiece.Text).VerifierIncrementationAuto())
                {
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.NoPieceNonIncrementable"), MessageBoxButton.OK);
                    e.Cancel = true;
                    return;
                }

                e.Cancel = false;

        }

        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult br = new BusinessResult();
            _testUiFormProxy = true;
            return br;
        }
    }
}

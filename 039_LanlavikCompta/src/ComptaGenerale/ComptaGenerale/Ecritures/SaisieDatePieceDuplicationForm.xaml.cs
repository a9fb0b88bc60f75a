using System;
using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Écran permettant de saisir la date d'une pièce (dans le cadre d'une duplication).
    /// </summary>
    public partial class SaisieDatePieceDuplicationForm : UIForm
    {
        #region _Constructeurs_

        public SaisieDatePieceDuplicationForm()
        {
            InitializeComponent();
        }

        #endregion _Constructeurs_
        #region _Méthodes publiques_

        /// <summary>
        /// Récupère la date de la pièce.
        /// </summary>
        public DialogResult AfficherDialog(DateTime datePieceIni, out DateTime? datePiece)
        {
            // Prefill before ShowDialog, which blocks until the form closes, so the original
            // entry's date is already shown on open.
            xDateSaisie.SelectedDate = datePieceIni;
            DialogResult result = this.ShowDialog();
            // Read after closing whatever button was used; the caller checks the result, and the
            // date may be null if the user cleared the picker.
            datePiece = xDateSaisie.SelectedDate;
            return result;
        }

        #endregion _Méthodes publiques_
    }
}

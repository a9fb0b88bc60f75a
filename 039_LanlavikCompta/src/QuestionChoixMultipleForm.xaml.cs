/*
 * Modal multiple choice question that shows a message and one radio button per answer. The checked
 * button's Tag becomes ElementSelection. Valider, enabled once something is checked, sets
 * EstValide and closes with OK, while Annuler closes with Cancel. Initialiser must be called
 * before the dialog is shown.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using Lanlavik.Windows;using Lanlavik.Windows.Input;using System;using System.Collections;using System.Collections.Generic;using System.Globalization;using System.Linq;using System.Windows;
using System.Windows.Controls;using System.Windows.Data;namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer.Modales
{

  /// <summary>
  /// Logique d'interaction pour QuestionChoixMultipleForm.xaml
  /// </summary>
  public partial class QuestionChoixMultipleForm : Lanlavik.Windows.UIFormBase
  {

    public QuestionChoixMultipleForm()
    {
      // The form is its own binding source, so the XAML can bind to ValiderCommand and
      // AnnulerCommand.
      this.DataContext = this;

      this.ValiderCommand = new DelegateCommand(ValiderCommand_Executed, ValiderCommand_CanExecute);
      this.AnnulerCommand = new DelegateCommand(AnnulerCommand_Executed);

      InitializeComponent();
    }

    #region Commandes

    #region Valider

    public DelegateCommand ValiderCommand { get; set; }
    private void ValiderCommand_Executed(object sender)
    {
      // EstValide stays false when the user cancels or closes the window, which lets callers tell
      // a confirmed choice from any other exit.
      this.EstValide = true;
      this.DialogResult = DialogResult.OK;
    }

    private bool ValiderCommand_CanExecute(object sender)
    {
      // Valider stays disabled until a radio button has been checked.
      return this.ElementSelection != null;
    }

    #endregion

    #region Annuler

    public DelegateCommand AnnulerCommand { get; set; }
    private void AnnulerCommand_Executed(object sender)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    #endregion

    #endregion

    #region Propriétés
    /// <summary>
    /// Retourne la valeur cochée par l'utilisateur
    /// </summary>
    public object ElementSelection { get; set; }

    public bool EstValide { get; private set; }

    #endregion

    #region Méthodes

    public void Initialiser<T>(string messageId, Dictionary<T, string> listeReponse, params object[] args)
    {
      string message = ApplicationResources.Instance.GetString(messageId);
      if (args != null)
      {
        // The resource text is formatted with the invariant culture only when args is not null;
        // otherwise it is shown as is.
        message = string.Format(CultureInfo.InvariantCulture, message, args);
      }

      this.xTxtMessage.Text = message;
      // The dictionary is bound unchanged as the source of the answer list.
      this.xListeResponse.ItemsSource = listeReponse;
    }

    #endregion

    private void ExtendedRadioButton_Checked(object sender, RoutedEventArgs e)
    {
      FrameworkElement element = sender as FrameworkElement;
      if (element != null)
      {
        // The checked control's Tag is taken as the answer. A sender that is not a
        // FrameworkElement leaves the previous selection in place.
        this.ElementSelection = element.Tag;
      }
    }
  }
}

/*
 * Modal editor for a rich text value, fed through ParamChanged by a ParamDonneeValeurForm. The
 * received value is displayed, remembered so that changes can be detected, and the callback is
 * stored. Valider rejects text longer than GeneralesRules.ChampTexteLongueurMaximale; otherwise it
 * passes the text to the callback and closes with OK. Annuler asks whether to apply unsaved
 * changes before closing.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using Lanlavik.Windows;using Lanlavik.Windows.Input;
using System;using Lanlavik.Compta.Common.ApplicationParametree.Commun;using System.Globalization;namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer.Modales
{
  /// <summary>
  /// Interaction logic for SaisieTexteEnrichiForm.xaml
  /// </summary>
  public partial class SaisieTexteEnrichiForm : Lanlavik.Progiciel.Windows.UIForm
  {
    /// <summary>
    /// Null until parameters arrive, and Valider stays disabled while it is null.
    /// </summary>
    private Action<string> _actionRetour;
    /// <summary>
    /// Text as first displayed, compared with the current text by Annuler.
    /// </summary>
    private string _memValeur;

    public SaisieTexteEnrichiForm()
    {
      InitializeComponent();
      this.DataContext = this;
      this.ValiderCommand = new DelegateCommand(ValiderCommand_Executed, ValiderCommand_CanExecute);
      this.AnnulerCommand = new DelegateCommand(AnnulerCommand_Executed);
      this.ParamChanged += new EventHandler<ParamChangeEventArgs>(this.SaisieTexteEnrichiForm_ParamChanged);
    }

    /// <summary>
    /// Reception des paramètres
    /// </summary>
    void SaisieTexteEnrichiForm_ParamChanged(object sender, ParamChangeEventArgs e)
    {
      ParamDonneeValeurForm param = e.Param as ParamDonneeValeurForm;
      if (param != null)
      {

        // Consultation mode makes the text control read-only by overriding its right; otherwise it
        // gets Update.
        Windows.Rights.FunctionManager.SetOverrideRightType(this.xTexte, param.EstEnConsultation ? Rights.RightType.ReadOnly : Rights.RightType.Update);

        this.xTexte.FormatedText = param.Valeur;
        // The snapshot is read back from FormatedText rather than param.Valeur, so Annuler
        // compares two values produced by the same control.
        _memValeur = this.xTexte.FormatedText;
        _actionRetour = param.ActionRetour;

        // Re-evaluates CanExecute now that the callback is known.
        this.ValiderCommand.Refresh();
      }
    }

    #region Commandes

    #region Valider

    public DelegateCommand ValiderCommand { get; set; }
    private void ValiderCommand_Executed(object sender)
    {
      if (Valider())
      {
        this.DialogResult = DialogResult.OK;
      }
    }

    private bool ValiderCommand_CanExecute(object sender)
    {
      return _actionRetour != null;
    }

    private bool Valider()
    {
      // Over the limit, the warning shows the current and maximum lengths, false is returned, and
      // the dialog stays open with its text.
      if (this.xTexte.FormatedText.Length > GeneralesRules.ChampTexteLongueurMaximale)
      {
        DialogBox.Warning(string.Format(CultureInfo.CurrentUICulture, (ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeSaisieParametrageDossierForm.TailleMaximumDepassee")), this.xTexte.FormatedText.Length, GeneralesRules.ChampTexteLongueurMaximale));
        return false;
      }
      else
      {
        // The callback is invoked only for text within the limit.
        _actionRetour(this.xTexte.FormatedText);
        return true;
      }
    }
    #endregion

    #region Annuler

    public DelegateCommand AnnulerCommand { get; set; }
    private void AnnulerCommand_Executed(object sender)
    {
      bool erreur = false;

      if (!String.Equals(_memValeur, this.xTexte.FormatedText))
      {
        var res = DialogBox.ShowApplyUpdates();
        // Cancel keeps the dialog open. Yes saves through Valider and keeps it open if the text is
        // too long. No closes without calling the callback.
        erreur = res == System.Windows.MessageBoxResult.Cancel;
        if (res == System.Windows.MessageBoxResult.Yes)
        {
          erreur = !Valider();
        }
      }

      if (!erreur)
      {
        this.DialogResult = DialogResult.Cancel;
      }
    }

    #endregion

    #endregion
  }
}

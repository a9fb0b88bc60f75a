/*
 * Hosts the contract import dialog and runs the import when the user confirms. Closing with an OK
 * result executes the current import item. If that reports business violations, they are shown and
 * the close is cancelled so the user can correct the input; any other close goes through
 * unchanged.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
  /// <summary>
  /// Logique d'interaction pour ImportContratForm.xaml
  /// </summary>
  public partial class ImportContratForm : Lanlavik.Progiciel.Windows.UIForm
  {
    #region Contructeur

    /// <see cref="Module"/>
    private void InitializeModule()
    {
      this.Module = new ImportContratModule();
    }

    /// <summary>
    /// Module
    /// </summary>
    public ImportContratModule Module
    {
      get { return (ImportContratModule)this.InternalModule; }
      set { this.InternalModule = value; }
    }

    /// <summary>
    /// constructeur
    /// </summary>
    public ImportContratForm()
    {
      InitializeComponent();
      InitializeModule();
      // The handler is attached after the module is created, because it reads Module.CurrentItem.
      this.Closing += new CancelEventHandler(ImportContratForm_Closing);
    }

    private void ImportContratForm_Closing(object sender, CancelEventArgs e)
    {
      BusinessResult br = new BusinessResult();
      // Cancel starts false, so only an OK close whose import reports violations keeps the window
      // open.
      e.Cancel = false;
      if (this.DialogResult == Lanlavik.Windows.DialogResult.OK)//click sur le bouton "OK"
      {
        this.Module.CurrentItem.Execute(br);
        if (br.HasViolations())
        {
          // The violations are surfaced through the module before the close is refused.
          this.Module.ThrowBusinessResult(br);
          e.Cancel = true;
        }
      }
    }

    #endregion

  }
}

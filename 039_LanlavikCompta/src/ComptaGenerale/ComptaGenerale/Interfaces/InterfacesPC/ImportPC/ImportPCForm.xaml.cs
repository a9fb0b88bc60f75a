using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPC
{
  /// <summary>
  /// Fenêtre d'import du plan comptable depuis un fichier CSV.
  /// </summary>
  public partial class ImportPCForm : UIForm
  {
    /// <summary>ctor</summary>
    public ImportPCForm()
    {
      InitializeComponent();
      this.Module = new ImportPCModule();
      this.DialogButtonClick += ImportPCForm_DialogButtonClick;
    }

    /// <summary>Module associé à la form</summary>
    public ImportPCModule Module
    {
      get { return (ImportPCModule)base.InternalModule; }
      set { base.InternalModule = value; }
    }

    /// <summary>
    /// Le bouton OK valide le fichier et lance l'import (enregistrement du module) ; la fenêtre reste ouverte
    /// si le fichier est refusé.
    /// </summary>
    private void ImportPCForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
    {
      if (e.Action == DialogHostFlags.OK && !this.Module.Manager.SaveExecutedDefault(this.Module))
      {
        e.DialogResult = DialogResult.None;
      }
    }
  }
}

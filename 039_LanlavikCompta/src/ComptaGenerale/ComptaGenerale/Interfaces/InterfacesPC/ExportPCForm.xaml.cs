using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
  /// <summary>
  /// Fenêtre d'export du plan comptable vers un fichier CSV.
  /// </summary>
  public partial class ExportPCForm : UIForm
  {
    /// <summary>ctor</summary>
    public ExportPCForm()
    {
      InitializeComponent();
      this.Module = new ExportPCModule();
      this.DialogButtonClick += ExportPCForm_DialogButtonClick;
    }

    /// <summary>Module associé à la form</summary>
    public ExportPCModule Module
    {
      get { return (ExportPCModule)base.InternalModule; }
      set { base.InternalModule = value; }
    }

    /// <summary>
    /// Le bouton OK lance l'export (enregistrement du module) ; la fenêtre reste ouverte si l'export n'a pas lieu.
    /// </summary>
    private void ExportPCForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
    {
      if (e.Action == DialogHostFlags.OK && !this.Module.Manager.SaveExecutedDefault(this.Module))
      {
        e.DialogResult = DialogResult.None;
      }
    }
  }
}

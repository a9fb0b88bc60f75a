using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv;

using Lanlavik.Rights;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  /// <summary>
  /// Interaction logic for DuplicationFeuilTrvForm.xaml
  /// </summary>
  public partial class DuplicationFeuilTrvForm : Progiciel.Windows.UIForm
  {
    /// <summary>
    /// Initializes the module.
    /// </summary>
    private void InitializeModule()
    {
      InternalModule = UIModuleFactory.CreateModule<DuplicationFeuilTrvModule>();
    }

    /// <summary>
    /// Initializes a new instance of the DuplicationFeuilTrvForm class.
    /// </summary>
    public DuplicationFeuilTrvForm()
    {
      this.InitializeComponent();
      this.InitializeModule();
    }

    /// <summary>
    /// Gets or sets the module.
    /// </summary>
    /// <value>The module.</value>
    public DuplicationFeuilTrvModule Module
    {
      get { return (DuplicationFeuilTrvModule)InternalModule; }
      set { InternalModule = value; }
    }

    /// <summary>
    /// Shows the dialog with parameter.
    /// </summary>
    /// <param name="feuilTrvADupliquer">The feuil TRV to duplicate.</param>
    /// <returns>The dialog result.</returns>
    public DialogResult ShowDialogAvecPassageDeParametre(FeuilleTravail feuilTrvADupliquer, out FeuilleTravail feuilTrvAAjouter)
    {
      // Intialiser le module avec le paramètre passé en paramètre
      this.Module.InitialiserContexte(feuilTrvADupliquer);

      // Afficher la page
      DialogResult retour = ShowDialog(DialogHostButton.OKCancel);
      // FeuilleAAjouter is only set by a successful save, so after a cancel it still holds any
      // earlier value or null.
      feuilTrvAAjouter = this.Module.FeuilleAAjouter;
      return retour;
    }
  }
}

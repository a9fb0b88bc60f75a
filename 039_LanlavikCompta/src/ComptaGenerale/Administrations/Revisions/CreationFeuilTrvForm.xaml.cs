using System.Reflection;

using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationFeuilTrv;

using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  /// <summary>
  /// Interaction logic for CreationFeuilTrvForm.xaml
  /// </summary>
  public partial class CreationFeuilTrvForm : Progiciel.Windows.UIForm
  {
    /// <summary>
    /// Initializes the module.
    /// </summary>
    private void InitializeModule()
    {
      InternalModule = UIModuleFactory.CreateModule<CreationFeuilTrvModule>();
    }

    /// <summary>
    /// 	Initializes a new instance of the CreationFeuilTrvForm class.
    /// </summary>
    public CreationFeuilTrvForm()
    {
      // The module is created only after InitializeComponent, so nothing in the XAML can reach
      // Module during component setup.
      this.InitializeComponent();
      this.InitializeModule();
    }

    /// <summary>
    /// Gets or sets the module.
    /// </summary>
    /// <value>The module.</value>
    public CreationFeuilTrvModule Module
    {
      get { return (CreationFeuilTrvModule)InternalModule; }
      set { InternalModule = value; }
    }

    /// <summary>
    /// Shows the modal.
    /// </summary>
    /// <param name="feuille">The feuille.</param>
    public DialogResult ShowModal(out FeuilleTravail feuille)
    {
      // CurrentEntity is read whatever the dialog result, so on cancel the caller still gets the
      // sheet; check the result before using it.
      DialogResult dialogResult = ShowDialog();
      feuille = this.Module.CurrentEntity;

      return dialogResult;
    }
  }
}

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Interaction logic for AttacherEcranForm.xaml
  /// </summary>
  public partial class AttacherEcranForm : UIForm
  {
    /// <summary>
    /// Sert à partager les données avec le ViewModel.
    /// </summary>
    public AttacherEcranModule Module
    {
      get
      {
        return (AttacherEcranModule)base.InternalModule;
      }
      set
      {
        base.InternalModule = value;
      }
    }

    /// <summary>
    /// Constructeur par défaut.
    /// </summary>
    public AttacherEcranForm()
    {
      // Subscribed before the module exists; the handler relies on InitializeModule having run
      // before any parameter change is raised.
      base.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(AttacherEcranForm_ParamChanged);
      InitializeComponent();
      InitializeModule();
    }

    private void AttacherEcranForm_ParamChanged(object sender, ParamChangeEventArgs e)
    {
      // A parameter of another type reaches Initialiser as null.
      Module.Initialiser(e.Param as ParamAttacherEcranForm);
    }

    /// <summary>
    /// Commande utilisée qu'en cas de test avec UIFormProxy (via une macro par exemple)
    /// </summary>
    [UIFormProxyOpenerInitializeMethod]
    public BusinessResult UIFormProxyOpenerTest()
    {
      BusinessResult Message = new BusinessResult();
      // Only the UIFormProxy opener calls this, so TestUiFormProxy is set only in test runs.
      Module.TestUiFormProxy = true;

      // The result is always returned empty, so the opener never sees an error from this method.
      return Message;
    }

    /// <summary>
    /// Initialisation des modules
    /// </summary>
    private void InitializeModule()
    {
      this.Module = new AttacherEcranModule();
    }
  }
}

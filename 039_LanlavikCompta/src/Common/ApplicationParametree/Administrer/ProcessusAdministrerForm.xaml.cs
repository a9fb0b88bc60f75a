/*
 * Hosts the process administration screen and hands the work to a new ProcessusAdministrerModule.
 * The constructor builds the XAML components first and then creates the module. The proxy opener
 * method only raises the module's test flag and returns a new BusinessResult with nothing added to
 * it.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using Lanlavik.Data;using Lanlavik.Windows;using Lanlavik.Windows.Controls;using Lanlavik.Windows.Data;using System.Collections.ObjectModel;using System.Globalization;using System.Linq;using System.Windows;using System.Windows.Data;using System.Windows.Media.Imaging;using Lanlavik.Compta.Common.ApplicationParametree.Commun;using Lanlavik.ComponentModel;using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  public partial class ProcessusAdministrerForm : Lanlavik.Progiciel.Windows.UIForm
  {
    private void InitializeModule()
    {
      this.Module = new ProcessusAdministrerModule();
    }

    /// <summary>
    /// Typed view over InternalModule: the getter casts the stored module back, so anything other
    /// than a ProcessusAdministrerModule stored there makes the cast throw.
    /// </summary>
    public Lanlavik.Compta.Common.ApplicationParametree.Administrer.ProcessusAdministrerModule Module
    {
      get
      {
        return (Lanlavik.Compta.Common.ApplicationParametree.Administrer.ProcessusAdministrerModule)this.InternalModule;
      }
      set
      {
        this.InternalModule = (Lanlavik.Windows.Data.Internal.IUIModule)value;
      }
    }
    public ProcessusAdministrerForm()
    {
      this.InitializeComponent();
      this.InitializeModule();
    }
    /// <summary>
    /// Used as the proxy opener initializer; it writes to Module, so it relies on the constructor
    /// having already created the module.
    /// </summary>
    [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod()]
    public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
    {
      Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();
      this.Module.TestUiFormProxy = true;
      return resultat;
    }
  }
}
